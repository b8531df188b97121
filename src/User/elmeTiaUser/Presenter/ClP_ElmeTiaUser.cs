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

        public string DecryptText(string vrpText) => vrpText == null ? string.Empty : Cl_DataEncryption.DecryptText(vrpText);

        public bool IsSymbolUnique(string vrpSymbol) => IsUnique("Symbol", vrpSymbol);

        public bool IsLoginUnique(string vrpLogin) => IsUnique("Login", vrpLogin);

        public bool IsCardNumberUnique(string vrpCardNumber) => IsUnique("CardNumber", vrpCardNumber);

        public bool IsDomainLoginUnique(string vrpDomainLogin) => IsUnique("DomainLogin", vrpDomainLogin);

        public bool IsAuthorizationCodeUnique(string vrpCode) => vrpCode.Length == 0 || IsUnique("AuthorizationCode", EncryptText(vrpCode));

        private bool IsUnique(string vrpColumn, string vrpValue) => string.IsNullOrEmpty(vrpValue) || (long)vrcDatabaseManager.ExecuteScalar($"select count(*) from tb_usr_User where {vrpColumn} = @p0 and Id <> @p1", vrpValue, vrcUser.Id) == 0;

        public bool IsAnotherAdmin() => (long)vrcDatabaseManager.ExecuteScalar("select count(*) from tb_usr_User where IsAdmin and Active and Id <> @p0", vrcUser.Id) > 0;

        public bool CheckAttributesHasValues() => vrcUser.AttributeValues.All(a => !string.IsNullOrWhiteSpace(a.Value));

        public override void LoadDataSources()
        {
        }

        protected override I_Common GetCommon() => ((I_ElmeTiaUser)vrcView).Common;

        protected internal override void Save()
        {
            var vrlUser = vrcUser;
            object[] vrlValues = { vrlUser.Symbol, vrlUser.FirstName, vrlUser.LastName, vrlUser.Login, vrlUser.Password, vrlUser.Barcode, vrlUser.Description, vrlUser.GroupId, vrlUser.IsAdmin, vrlUser.Active, vrlUser.AuthorizationCode, vrlUser.CardNumber, vrlUser.DomainLogin, vrlUser.UserDefined, (int)vrlUser.SystemType, vrlUser.Id };
            if (vrlUser.Id == 0)
                vrlUser.Id = (int)vrcDatabaseManager.ExecuteScalar($"insert into tb_usr_User ({string.Join(", ", vrcColumns)}) values ({string.Join(", ", vrcColumns.Select((c, i) => "@p" + i))}) returning Id", vrlValues);
            else
                vrcDatabaseManager.ExecuteNonQuery($"update tb_usr_User set {string.Join(", ", vrcColumns.Select((c, i) => $"{c} = @p{i}"))} where Id = @p{vrcColumns.Length}", vrlValues);

            vrcDatabaseManager.ExecuteNonQuery("delete from tb_usr_UserFeature where UserId = @p0; delete from tb_usr_UserAttributeValue where UserId = @p0", vrlUser.Id);
            foreach (var vrlFeature in vrlUser.Features.Where(f => f.Marked))
                vrcDatabaseManager.ExecuteNonQuery("insert into tb_usr_UserFeature (UserId, FeatureId) values (@p0, @p1)", vrlUser.Id, vrlFeature.Id);
            foreach (var vrlValue in vrlUser.AttributeValues.Where(a => !string.IsNullOrEmpty(a.Value)))
                vrcDatabaseManager.ExecuteNonQuery("insert into tb_usr_UserAttributeValue (UserId, AttributeId, Value) values (@p0, @p1, @p2)", vrlUser.Id, vrlValue.AttributeId, vrlValue.Value);
            base.Save();
        }
    }
}
