/*
 * Presenter for editing one user record. It exposes the entity to the base form and offers
 * uniqueness and consistency checks against tb_usr_User. It then saves the user with its marked
 * features and filled attribute values. Save writes the user row first, so a new user has an Id
 * before the dependent rows are rebuilt, and calls the base save last. Encryption helpers convert
 * the password and authorization code to and from the encrypted form stored in the table.
 */
using System.Linq;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Controls.User.elmeTiaUser.Interface;
using elmeTia.Utilities;
using elmeTia.Utilities.Security;
using elmeTia.Utilities.User.Entity;

namespace elmeTia.Controls.User.elmeTiaUser.Presenter
{
    public class ClP_ElmeTiaUser : ClP_BaseForm
    {
        private static readonly string[] vrcColumns = { "Symbol", "FirstName", "LastName", "Login", "Password", "Barcode", "Description", "GroupId", "IsAdmin", "Active", "AuthorizationCode", "CardNumber", "DomainLogin", "UserDefined", "SystemType" };
        private readonly ClE_ElmeTiaUser vrcUser;
        private readonly Cl_DatabaseManager vrcDatabaseManager = new Cl_DatabaseManager();

        public ClP_ElmeTiaUser(I_ElmeTiaUser vrpView, ClE_ElmeTiaUser vrpUser) : base(vrpView)
        {
            vrcUser = vrpUser;
        }

        protected internal override object Entity => vrcUser;

        public string EncryptText(string vrpText) => Cl_DataEncryption.EncryptText(vrpText);

        /// <summary>
        /// A null stored value decrypts to an empty string, the same rule Login applies to
        /// passwords.
        /// </summary>
        public string DecryptText(string vrpText) => vrpText == null ? string.Empty : Cl_DataEncryption.DecryptText(vrpText);

        public bool IsSymbolUnique(string vrpSymbol) => IsUnique("Symbol", vrpSymbol);

        public bool IsLoginUnique(string vrpLogin) => IsUnique("Login", vrpLogin);

        public bool IsCardNumberUnique(string vrpCardNumber) => IsUnique("CardNumber", vrpCardNumber);

        public bool IsDomainLoginUnique(string vrpDomainLogin) => IsUnique("DomainLogin", vrpDomainLogin);

        /// <summary>
        /// Stored codes are encrypted, so the candidate is encrypted before comparing, and an empty
        /// code is always accepted. Unlike the other checks, this one reads Length directly, so the
        /// code must not be null.
        /// </summary>
        public bool IsAuthorizationCodeUnique(string vrpCode) => vrpCode.Length == 0 || IsUnique("AuthorizationCode", EncryptText(vrpCode));

        /// <summary>
        /// Null or empty values always count as unique, so blank optional fields may repeat. The
        /// user's own row is excluded by Id; for a new user Id is 0, so every stored row with
        /// another Id counts. The count is cast to long.
        /// </summary>
        private bool IsUnique(string vrpColumn, string vrpValue) => string.IsNullOrEmpty(vrpValue) || (long)vrcDatabaseManager.ExecuteScalar($"select count(*) from tb_usr_User where {vrpColumn} = @p0 and Id <> @p1", vrpValue, vrcUser.Id) == 0;

        /// <summary>
        /// True when at least one other active administrator exists; the current user's row is
        /// excluded by Id.
        /// </summary>
        public bool IsAnotherAdmin() => (long)vrcDatabaseManager.ExecuteScalar("select count(*) from tb_usr_User where IsAdmin and Active and Id <> @p0", vrcUser.Id) > 0;

        /// <summary>
        /// Every attribute needs non-blank text; an empty attribute list passes.
        /// </summary>
        public bool CheckAttributesHasValues() => vrcUser.AttributeValues.All(a => !string.IsNullOrWhiteSpace(a.Value));

        public override void LoadDataSources()
        {
        }

        protected override I_Common GetCommon() => ((I_ElmeTiaUser)vrcView).Common;

        protected internal override void Save()
        {
            object[] vrlValues = { vrcUser.Symbol, vrcUser.FirstName, vrcUser.LastName, vrcUser.Login, vrcUser.Password, vrcUser.Barcode, vrcUser.Description, vrcUser.GroupId, vrcUser.IsAdmin, vrcUser.Active, vrcUser.AuthorizationCode, vrcUser.CardNumber, vrcUser.DomainLogin, vrcUser.UserDefined, (int)vrcUser.SystemType, vrcUser.Id };
            // Id 0 marks an unsaved user. The insert returns the new Id and stores it on the
            // entity; otherwise the row is updated. The update reads, for example, Symbol = @p0,
            // ..., SystemType = @p14 where Id = @p15. The insert names only @p0 to @p14 and does
            // not reference the trailing Id.
            if (vrcUser.Id == 0)
                vrcUser.Id = (int)vrcDatabaseManager.ExecuteScalar($"insert into tb_usr_User ({string.Join(", ", vrcColumns)}) values ({string.Join(", ", vrcColumns.Select((c, i) => "@p" + i))}) returning Id", vrlValues);
            else
                vrcDatabaseManager.ExecuteNonQuery($"update tb_usr_User set {string.Join(", ", vrcColumns.Select((c, i) => $"{c} = @p{i}"))} where Id = @p{vrcColumns.Length}", vrlValues);

            // Features and attribute values are replaced wholesale. Existing rows are deleted,
            // then only marked features and non-empty attribute values are inserted again, so
            // blank attributes leave no row.
            vrcDatabaseManager.ExecuteNonQuery("delete from tb_usr_UserFeature where UserId = @p0; delete from tb_usr_UserAttributeValue where UserId = @p0", vrcUser.Id);
            foreach (var vrlFeature in vrcUser.Features.Where(f => f.Marked))
                vrcDatabaseManager.ExecuteNonQuery("insert into tb_usr_UserFeature (UserId, FeatureId) values (@p0, @p1)", vrcUser.Id, vrlFeature.Id);
            foreach (var vrlValue in vrcUser.AttributeValues.Where(a => !string.IsNullOrEmpty(a.Value)))
                vrcDatabaseManager.ExecuteNonQuery("insert into tb_usr_UserAttributeValue (UserId, AttributeId, Value) values (@p0, @p1, @p2)", vrcUser.Id, vrlValue.AttributeId, vrlValue.Value);
            base.Save();
        }
    }
}
