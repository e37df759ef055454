// Stand-in for the DataObjects.NET persistence library: security objects (users, roles, the security root, system
// objects and stored permission entries). Permissions are stored, not enforced.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DataObjects.NET.Security
{
    public enum HashingMethod { Clear, MD5, SHA1 }

    /// <summary>A user or a role. Created with Session.CreateObject(type, name).</summary>
    public abstract class Principal : DataObject
    {
        public abstract string Name { get; set; }
        protected virtual void OnCreate(string name) { Name = name; }
    }

    public abstract class User : Principal
    {
        public abstract string Password { get; }
        public abstract HashingMethod PasswordHashingMethod { get; }
        public abstract RoleCollection Roles { get; }

        public void SetPassword(string password, HashingMethod method)
        {
            SetProtectedProperty("PasswordHashingMethod", method);
            SetProtectedProperty("Password", Hash(password ?? "", method));
        }

        static string Hash(string password, HashingMethod method)
        {
            if (method == HashingMethod.Clear) return password;
            using (HashAlgorithm h = method == HashingMethod.MD5 ? (HashAlgorithm)System.Security.Cryptography.MD5.Create() : System.Security.Cryptography.SHA1.Create())
                return string.Concat(h.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
        }
    }

    public abstract class Role : Principal { }

    /// <summary>The object whose permissions apply to the whole database.</summary>
    public abstract class SecurityRoot : DataObject { }

    public sealed class RoleCollection : ReferenceCollection, IEnumerable<Role>
    {
        RoleCollection() { }
        public Role this[int index] => (Role)GetObject(index);
        public void Add(Role role) => AddObject(role);
        public bool Remove(Role role) => RemoveObject(role);
        public bool Contains(Role role) => ContainsObject(role);
        public IEnumerator<Role> GetEnumerator() => GetObjects().Cast<Role>().GetEnumerator();
    }

    public static class Permissions
    {
        public sealed class AdministrationPermission
        {
            AdministrationPermission() { }
            public static readonly AdministrationPermission Value = new AdministrationPermission();
        }
    }

    /// <summary>The stored permission entries of one object (DataObject.Permissions).</summary>
    public sealed class AccessControlList
    {
        readonly DataObject owner;
        internal AccessControlList(DataObject owner) { this.owner = owner; }

        public void Allow(Principal principal, object permission) =>
            owner.Session.InTransaction(delegate
            {
                Delete(principal, permission, true);
                owner.Session.Exec("INSERT INTO \"DO_Permissions\" (\"ObjectID\", \"PrincipalID\", \"Permission\", \"Allowed\") VALUES (@p0, @p1, @p2, 1)",
                    owner.ID, principal.ID, Key(permission));
            });

        /// <summary>Deletes a stored denial of the permission, if any.</summary>
        public void RemoveDenied(Principal principal, object permission) =>
            owner.Session.InTransaction(() => Delete(principal, permission, false));

        void Delete(Principal principal, object permission, bool allowed) =>
            owner.Session.Exec("DELETE FROM \"DO_Permissions\" WHERE \"ObjectID\" = @p0 AND \"PrincipalID\" = @p1 AND \"Permission\" = @p2 AND \"Allowed\" = @p3",
                owner.ID, principal.ID, Key(permission), allowed);

        static string Key(object permission) => (permission as System.Type ?? permission.GetType()).FullName;
    }
}

namespace DataObjects.NET
{
    using DataObjects.NET.Security;

    /// <summary>The security root, system users and roles of a session, found by Domain.SystemObjectNames and cached.</summary>
    public sealed class SystemObjects
    {
        readonly Session session;
        readonly Dictionary<string, DataObject> cache = new Dictionary<string, DataObject>();

        internal SystemObjects(Session session) { this.session = session; }

        public DataObject SecurityRoot => Find(typeof(SecurityRoot), null);
        public User AdministratorUser => (User)Find(typeof(User), session.Domain.SystemObjectNames.AdministratorUserName);
        public User AnonymousUser => (User)Find(typeof(User), session.Domain.SystemObjectNames.AnonymousUserName);
        public Role AdministratorsRole => (Role)Find(typeof(Role), session.Domain.SystemObjectNames.AdministratorsRoleName);
        public Role UsersRole => (Role)Find(typeof(Role), session.Domain.SystemObjectNames.UsersRoleName);

        public void InvalidateCachedSystemObjects() => cache.Clear();

        DataObject Find(System.Type type, string name)
        {
            string key = type.Name + ":" + name;
            DataObject o;
            if (cache.TryGetValue(key, out o) && o != null && !o.isRemoved) return o;
            var q = session.CreateQuery("Select " + session.Types[type].Name + (name == null ? "" : " Where {Name} = @name"));
            if (name != null) q.Parameters["@name"] = name;
            o = q.Execute().FirstOrDefault();
            if (o != null) cache[key] = o;
            return o;
        }
    }
}
