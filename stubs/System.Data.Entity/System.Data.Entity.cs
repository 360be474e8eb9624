// Stand-in for System.Data.Entity: Mono's can't load a model, and Entity Framework 6 has no store provider on Arm.
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using Dapper;

namespace System.Data.EntityClient {
    public class EntityConnection {
        public EntityConnection(string connectionString) {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            if (builder.ContainsKey("name")) {
                builder.ConnectionString = ConfigurationManager.ConnectionStrings[(string)builder["name"]].ConnectionString;
            }
            StoreConnection = DbProviderFactories.GetFactory((string)builder["provider"]).CreateConnection();
            StoreConnection.ConnectionString = (string)builder["provider connection string"];
        }

        internal readonly DbConnection StoreConnection;
    }
}

namespace System.Data.Objects {
    public class ObjectContextOptions {
        public bool LazyLoadingEnabled { get; set; }
    }

    public class ObjectContext {
        private readonly DbConnection _connection;
        private readonly List<EntityObject> _entities = new List<EntityObject>();

        protected ObjectContext(string connectionString, string defaultContainerName) :
                this(new EntityConnection(connectionString), defaultContainerName) {
        }

        /// <summary>
        /// The container name is ignored in this stub, unlike Entity Framework, which uses it to
        /// find the entity container.
        /// </summary>
        protected ObjectContext(EntityConnection connection, string defaultContainerName) {
            _connection = connection.StoreConnection;
            ContextOptions = new ObjectContextOptions();
        }

        public ObjectContextOptions ContextOptions { get; private set; }

        /// <summary>
        /// Each enumeration of this set runs a SELECT of the whole table and evaluates LINQ in
        /// memory, tracking a fresh object per row. Entity Framework instead translates queries to
        /// SQL and returns one tracked object per key.
        /// </summary>
        public ObjectSet<TEntity> CreateObjectSet<TEntity>(string entitySetName) where TEntity : EntityObject {
            return new ObjectSet<TEntity>(Read<TEntity>(entitySetName));
        }

        public void AddObject(string entitySetName, object entity) {
            Track((EntityObject)entity, entitySetName, true);
        }

        public int SaveChanges() {
            EntityObject[] changed = _entities.Where(e => e.Added || e.Modified).ToArray();
            foreach (EntityObject entity in changed) {
                var columns = entity.GetType().GetProperties()
                    .Select(c => new { c.Name, Scalar = (EdmScalarPropertyAttribute)Attribute.GetCustomAttribute(c, typeof(EdmScalarPropertyAttribute)) })
                    .Where(c => c.Scalar != null).ToArray();
                string[] names = columns.Select(c => c.Name).ToArray();
                _connection.Execute(entity.Added
                    ? string.Format("INSERT INTO {0} ({1}) VALUES (@{2})", entity.EntitySetName, string.Join(", ", names), string.Join(", @", names))
                    : string.Format("UPDATE {0} SET {1} WHERE {2} = @{2}", entity.EntitySetName,
                        string.Join(", ", names.Select(n => n + " = @" + n)), columns.Single(c => c.Scalar.EntityKeyProperty).Name), entity);
                entity.Added = entity.Modified = false;
            }
            return changed.Length;
        }

        private IEnumerable<TEntity> Read<TEntity>(string entitySetName) where TEntity : EntityObject {
            foreach (TEntity entity in _connection.Query<TEntity>("SELECT * FROM " + entitySetName)) {
                Track(entity, entitySetName, false);
                yield return entity;
            }
        }

        private void Track(EntityObject entity, string entitySetName, bool added) {
            entity.EntitySetName = entitySetName;
            entity.Added = added;
            entity.Modified = false;
            _entities.Add(entity);
        }
    }

    public class ObjectSet<TEntity> : EnumerableQuery<TEntity> {
        internal ObjectSet(IEnumerable<TEntity> table) : base(table) {
        }
    }
}

namespace System.Data.Objects.DataClasses {
    [DataContract(IsReference = true)]
    [Serializable]
    public abstract class StructuralObject {
        protected static int SetValidValue(int value) {
            return value;
        }

        /// <summary>
        /// isNullable is ignored in this stub, unlike Entity Framework, which throws when a
        /// non-nullable property is set to null.
        /// </summary>
        protected static string SetValidValue(string value, bool isNullable) {
            return value;
        }
    }

    [DataContract(IsReference = true)]
    [Serializable]
    public abstract class EntityObject : StructuralObject {
        internal string EntitySetName;
        internal bool Added, Modified;

        protected void ReportPropertyChanging(string property) {
        }

        protected void ReportPropertyChanged(string property) {
            Modified = true;
        }
    }

    public class EdmEntityTypeAttribute : Attribute {
        public string NamespaceName { get; set; }
        public string Name { get; set; }
    }

    public class EdmScalarPropertyAttribute : Attribute {
        public bool EntityKeyProperty { get; set; }
        public bool IsNullable { get; set; }
    }
}
