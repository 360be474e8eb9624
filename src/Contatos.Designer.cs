#pragma warning disable 1591

using System.Data.Objects.DataClasses;

namespace Contatos_MVC2.Models {
    
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class TorbeBexEntities : global::System.Data.Objects.ObjectContext {
        #region Private Fields
    
        private global::System.Data.Objects.ObjectSet<Contato> _Contatos;
    
        #endregion
        #region Constructors
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public TorbeBexEntities() : 
                base("name=TorbeBexEntities", "TorbeBexEntities") {
            ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public TorbeBexEntities(string connectionString) : 
                base(connectionString, "TorbeBexEntities") {
            ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public TorbeBexEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "TorbeBexEntities") {
            ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Contato> Contatos {
            get {
                if (_Contatos == null) {
                    _Contatos = CreateObjectSet<Contato>("Contatos");
                }
                return _Contatos;
            }
        }
        #endregion
        #region AddTo Methods
        /// <summary>
        /// Adds a new object to the Contatos EntitySet.
        /// </summary>
        public void AddToContatos(Contato contato) {
            AddObject("Contatos", contato);
        }
        #endregion
    
    }
    #endregion
    
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TorbeBexModel", Name="Contato")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Contato : global::System.Data.Objects.DataClasses.EntityObject {

        #region Factory Method
        
        /// <summary>
        /// Create a new Contato object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        /// <param name="idade">Initial value of the idade property.</param>
        public static Contato CreateContato(int id, int idade) {
            Contato contato = new Contato();
            contato.id = id;
            contato.idade = idade;
            return contato;
        }
	
        #endregion
        
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int id {
            get {
                return _id;
            }
            set {
                if (_id != value) {
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private int _id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome {
            get {
                return _nome;
            }
            set {
                ReportPropertyChanging("nome");
                _nome = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nome");
            }
        }
        private string _nome;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string email {
            get {
                return _email;
            }
            set {
                ReportPropertyChanging("email");
                _email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("email");
            }
        }
        private string _email;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int idade {
            get {
                return _idade;
            }
            set {
                ReportPropertyChanging("idade");
                _idade = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idade");
            }
        }
        private int _idade;
        #endregion

    }    
    #endregion
}
