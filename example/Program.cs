/*
 * Inserts one contact when given exactly four arguments (id, name, email, age), saving it before
 * the read, then prints every stored contact ordered by id, tab-separated.
 */
using System;
using System.Linq;
using Contatos_MVC2.Models;

class Program {
    static void Main(string[] args) {
        TorbeBexEntities db = new TorbeBexEntities();
        if (args.Length == 4) {
            Contato contato = Contato.CreateContato(int.Parse(args[0]), int.Parse(args[3]));
            contato.nome = args[1];
            contato.email = args[2];
            db.AddToContatos(contato);
            db.SaveChanges();
        }
        foreach (Contato contato in db.Contatos.OrderBy(c => c.id)) {
            Console.WriteLine(string.Join("\t", contato.id, contato.nome, contato.email, contato.idade));
        }
    }
}
