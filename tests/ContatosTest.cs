/*
 * Tests the contact model against a SQLite file that the constructor recreates from TorbeBex.sql,
 * so every test starts with an empty table. Contacts are written through one context and read back
 * through the same or a fresh one, covering the three ways of opening a context, insertion, LINQ
 * queries and saving only edited entities.
 */
using System.Data.Common;
using System.Data.EntityClient;
using System.IO;
using System.Linq;
using Contatos_MVC2.Models;
using Dapper;
using Xunit;

public class ContatosTest {
    private const string Connection = "provider=Mono.Data.Sqlite;provider connection string='Data Source=TorbeBex.db'";

    public ContatosTest() {
        File.Delete("TorbeBex.db");
        DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
        connection.ConnectionString = "Data Source=TorbeBex.db";
        connection.Execute(File.ReadAllText("TorbeBex.sql"));
    }

    /// <summary>
    /// Saves through a new default context and checks that each contact counted as one write. The
    /// context is returned still tracking the contacts, so later edits to them can be saved.
    /// </summary>
    private static TorbeBexEntities Add(params Contato[] contatos) {
        TorbeBexEntities db = new TorbeBexEntities();
        foreach (Contato contato in contatos) {
            db.AddToContatos(contato);
        }
        Assert.Equal(contatos.Length, db.SaveChanges());
        return db;
    }

    [Fact]
    public void OpensByNameByConnectionStringAndByEntityConnection() {
        TorbeBexEntities db = new TorbeBexEntities(Connection);
        // The context built from an explicit connection string sees the rows that Add writes
        // through the default one.
        Assert.Equal(0, db.Contatos.Count());
        Add(Contato.CreateContato(1, 30));
        Assert.Equal(1, db.Contatos.Count());
        Assert.Equal(30, new TorbeBexEntities(new EntityConnection(Connection)).Contatos.Single().idade);
    }

    [Fact]
    public void AddsContacts() {
        Add(Contato.CreateContato(1, 30), new Contato { id = 2, nome = "Bruno", email = "bruno@example.com", idade = 41 });
        // A contact made by CreateContato has no name or email, so its line is "1", two empty
        // fields and "30" joined by spaces.
        Assert.Equal("1   30|2 Bruno bruno@example.com 41",
            string.Join("|", new TorbeBexEntities().Contatos.Select(c => c.id + " " + c.nome + " " + c.email + " " + c.idade)));
    }

    [Fact]
    public void QueriesContactsWithLinq() {
        Add(Contato.CreateContato(1, 30), Contato.CreateContato(2, 17), Contato.CreateContato(3, 41));
        TorbeBexEntities db = new TorbeBexEntities();
        Assert.Equal(new[] { 41, 30 }, db.Contatos.Where(c => c.idade >= 18).OrderByDescending(c => c.idade).Select(c => c.idade));
        Assert.Equal(2, db.Contatos.Single(c => c.idade < 18).id);
    }

    [Fact]
    public void SavesOnlyEditedContacts() {
        Contato ana = Contato.CreateContato(1, 30);
        TorbeBexEntities db = Add(ana, Contato.CreateContato(2, 41));
        ana.idade = 31;
        // Only ana changed, so one row is written even though two contacts are tracked.
        Assert.Equal(1, db.SaveChanges());
        db = new TorbeBexEntities();
        db.Contatos.ToList()[1].nome = "Bruno";
        Assert.Equal(1, db.SaveChanges());
        // The first contact's name is still unset, which leaves a trailing space after 31.
        Assert.Equal("31 |41 Bruno", string.Join("|", new TorbeBexEntities().Contatos.Select(c => c.idade + " " + c.nome)));
    }
}
