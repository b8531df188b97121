/*
 * User entity and related records, carrying display hints for bound grids: Browsable(false) hides
 * a property and DisplayName sets its column caption. Select reads rows of the user table into
 * users under a condition supplied by the caller. Features and attribute values are filled
 * separately by the list controls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.User.Utilities;

namespace elmeTia.Utilities.User.Entity
{
    public class ClE_ElmeTiaUser : I_LoginUser
    {
        [Browsable(false)] public int Id { get; set; }
        public string Symbol { get; set; }
        [DisplayName("Imię")] public string FirstName { get; set; }
        [DisplayName("Nazwisko")] public string LastName { get; set; }
        public string Login { get; set; }
        [DisplayName("Kod kreskowy")] public string Barcode { get; set; }
        [DisplayName("Opis")] public string Description { get; set; }
        [DisplayName("Administrator")] public bool IsAdmin { get; set; }
        [DisplayName("Aktywny")] public bool Active { get; set; }
        [Browsable(false)] public int? GroupId { get; set; }
        [Browsable(false)] public string Password { get; set; }
        [Browsable(false)] public string AuthorizationCode { get; set; }
        [Browsable(false)] public string CardNumber { get; set; }
        [Browsable(false)] public string DomainLogin { get; set; }
        [Browsable(false)] public bool UserDefined { get; set; }
        [Browsable(false)] public E_SystemType SystemType { get; set; }
        [Browsable(false)] public bool Edited { get; set; }
        /// <summary>
        /// Trim drops the space when a name part is missing, so a user with only a last name shows
        /// just that name, and a user with neither shows an empty string.
        /// </summary>
        [Browsable(false)] public string FullName => $"{FirstName} {LastName}".Trim();
        /// <summary>
        /// Both lists start empty, so a user never loaded by the list controls still has non-null
        /// collections.
        /// </summary>
        [Browsable(false)] public List<ClE_UserFeature> Features { get; set; } = new List<ClE_UserFeature>();
        [Browsable(false)] public List<ClE_UserAttributeValue> AttributeValues { get; set; } = new List<ClE_UserAttributeValue>();

        public override string ToString() => FullName;

        public static List<ClE_ElmeTiaUser> Select(string vrpCondition, params object[] vrpValues) => new Cl_DatabaseManager().Query("select * from tb_usr_User where " + vrpCondition + " order by Id", r => new ClE_ElmeTiaUser
        {
            Id = (int)r["Id"],
            Symbol = r["Symbol"] as string,
            FirstName = r["FirstName"] as string,
            LastName = r["LastName"] as string,
            Login = r["Login"] as string,
            Barcode = r["Barcode"] as string,
            Description = r["Description"] as string,
            IsAdmin = (bool)r["IsAdmin"],
            Active = (bool)r["Active"],
            GroupId = r["GroupId"] as int?,
            Password = r["Password"] as string,
            AuthorizationCode = r["AuthorizationCode"] as string,
            CardNumber = r["CardNumber"] as string,
            DomainLogin = r["DomainLogin"] as string,
            UserDefined = (bool)r["UserDefined"],
            SystemType = (E_SystemType)(int)r["SystemType"]
        }, vrpValues);
    }

    public class ClE_UserGroup
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Name { get; set; }
    }

    public class ClE_UserFeature
    {
        [Browsable(false)] public int Id { get; set; }
        /// <summary>
        /// ReadOnly(true) keeps the name fixed in a bound grid, while Marked stays editable.
        /// </summary>
        [DisplayName("Cecha"), ReadOnly(true)] public string Name { get; set; }
        [DisplayName("Posiada")] public bool Marked { get; set; }
    }

    public class ClE_UserAttributeValue
    {
        [Browsable(false)] public int AttributeId { get; set; }
        [DisplayName("Atrybut"), ReadOnly(true)] public string Name { get; set; }
        [DisplayName("Wartość")] public string Value { get; set; }
    }
}
