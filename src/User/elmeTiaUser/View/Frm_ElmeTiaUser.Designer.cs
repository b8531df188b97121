using System;
using System.Drawing;
using System.DirectoryServices.AccountManagement;
using System.Windows.Forms;
using elmeTia.Controls.BaseForms.View;
using elmeTia.Controls.User.Feature.UserFeature.View;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.Utils;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.User.Entity;

namespace elmeTia.Controls.User.elmeTiaUser.View
{
  public class Frm_ElmeTiaUser : Frm_EntityBaseForm, Interface.I_ElmeTiaUser, elmeTia.Controls.ViewForm.Interface.I_ViewFormInfo
  {
    private System.ComponentModel.IContainer components;

    private XtraTabPage tabBase;

    private XtraTabPage tabFeatures;

    private GroupControl groupControl2;

    private GroupControl groupControl3;

    private XtraTabPage tabAttributes;

    private GroupControl groupControl4;

    private GroupControl groupControl5;

    private UC_UserFeatures uC_UserFeatures1;
    public ClE_ElmeTiaUser ElmeTiaUser { get; private set; }

    private Presenter.ClP_ElmeTiaUser Presenter => vrcPresenter as Presenter.ClP_ElmeTiaUser;

    public elmeTia.Utilities.I_Common Common { get; private set; }

    public Frm_ElmeTiaUser(elmeTia.Utilities.I_Common vrpCommon, ClE_ElmeTiaUser vrpElmeTiaUser)
    {
      InitializeComponent();
      Common = vrpCommon;
      ElmeTiaUser = vrpElmeTiaUser;
      vruFeatures.Initialize(vrpCommon, ElmeTiaUser);
      vruAttributes.Initialize(vrpCommon, vrpElmeTiaUser);
    }

    public Frm_ElmeTiaUser(elmeTia.Utilities.I_Common vrpCommon)
      : this(vrpCommon,
        new ClE_ElmeTiaUser
        {
          Active = true,
          UserDefined = true,
          SystemType = vrpCommon.CurrentLicense.System
        })
    {
    }

    protected override BaseForms.Presenter.ClP_BaseForm CreatePresenter() => new Presenter.ClP_ElmeTiaUser(this, ElmeTiaUser);

    protected override BaseForms.Utilities.ControlEntityConnections.I_Binder<Control> Bind()
    {
      return new BaseForms.Utilities.ControlEntityConnections.Cl_Binder<ClE_ElmeTiaUser>().Bind(x => x.Symbol, frtxtSymbol).Bind(x => x.FirstName, frtxtFirstName).Bind(x => x.LastName, frtxtLastName).Bind(x => x.Barcode, frtxtBarcode).Bind(x => x.Description, frtxtDesc).Bind(x => x.GroupId, frintUserGroup).Bind(x => x.Login, frtxtLogin).Bind(x => x.IsAdmin, frbitIsAdmin).Bind(x => x.DomainLogin, frtxtDomainLogin).Bind(x => x.CardNumber, frtxtCardNumber);
    }

    protected override void RewriteValuesFromControlsToEntity()
    {
      if (!string.IsNullOrEmpty(frtxtAuthorizationCode.Text.Trim()))
      {
        ElmeTiaUser.AuthorizationCode = Presenter.EncryptText(frtxtAuthorizationCode.Text.Trim());
      }
      else
      {
        ElmeTiaUser.AuthorizationCode = null;
      }

      ElmeTiaUser.Password = Presenter.EncryptText(frtxtPassword.Text.Trim());
      if (frtxtBarcode.Text.Trim() != ElmeTiaUser.Barcode || frtxtFirstName.Text.Trim() != ElmeTiaUser.FirstName || frtxtLastName.Text.Trim() != ElmeTiaUser.LastName || frtxtSymbol.Text.Trim() != ElmeTiaUser.Symbol || frtxtDesc.Text.Trim() != ElmeTiaUser.Description || frtxtLogin.Text.Trim() != ElmeTiaUser.Login || frbitIsAdmin.Checked != ElmeTiaUser.IsAdmin)
      {
        ElmeTiaUser.Edited = true;
      }

      base.RewriteValuesFromControlsToEntity();
    }

    protected override void RewriteValuesFromEntityToControls()
    {
      frtxtAuthorizationCode.Text = Presenter.DecryptText(ElmeTiaUser.AuthorizationCode);
      frtxtPassword.Text = Presenter.DecryptText(ElmeTiaUser.Password);
      base.RewriteValuesFromEntityToControls();
    }

    protected override BaseForms.Utilities.ErrorProvider.I_BaseErrorProvider<Control> CreateValidation()
    {
      return new BaseForms.Utilities.ErrorProvider.Cl_FluentErrorProvider().AddTextEmptyValidation(frtxtSymbol, frtxtLastName).EndValidation().AddCustomValidation(frtxtSymbol).AddMethodToCheck(() => !Presenter.IsSymbolUnique(frtxtSymbol.Text.Trim())).SetErrorMessage("Symbol musi być unikalny").EndValidation().AddCustomValidation(frtxtAuthorizationCode).AddMethodToCheck(() => !Presenter.IsAuthorizationCodeUnique(frtxtAuthorizationCode.Text.Trim())).SetErrorMessage("Kod autoryzacyjny musi być unikalny").EndValidation().AddCustomValidation(frtxtLogin).AddMethodToCheck(() => !Presenter.IsLoginUnique(frtxtLogin.Text.Trim())).SetErrorMessage("Login musi być unikalny").EndValidation().AddCustomValidation(frbitIsAdmin).AddMethodToCheck(() => !frbitIsAdmin.Checked && !Presenter.IsAnotherAdmin()).SetErrorMessage("W systemie nie istnieje inny administrator").EndValidation().AddCustomValidation(frtxtCardNumber).AddMethodToCheck(() => !Presenter.IsCardNumberUnique(frtxtCardNumber.Text.Trim())).SetErrorMessage("Numer karty musi być unikalny").EndValidation().AddCustomValidation(vruAttributes).AddMethodToCheck(() => !Presenter.CheckAttributesHasValues()).SetErrorMessage("Należy ustawić wartości wszystkich atrybutów").EndValidation().AddCustomValidation(frtxtDomainLogin).AddMethodToCheck(() => !Presenter.IsDomainLoginUnique(frtxtDomainLogin.Text.Trim())).SetErrorMessage("Konto domenowe mus być unikalne").EndValidation();
    }

    public XtraTabControl tabUser;

    public GroupControl gpcUser;

    public LabelControl lblSymbol;

    protected TextEdit frtxtAuthorizationCode;

    protected LabelControl lblAuthCode;

    protected TextEdit frtxtPassword;

    protected LabelControl lblLogin;

    public TextEdit frtxtBarcode;

    protected LabelControl lblPassword;

    public Group.View.Cl_UserGroupLookUpEdit frintUserGroup;

    public MemoEdit frtxtDesc;

    protected TextEdit frtxtLogin;

    public TextEdit frtxtLastName;

    public TextEdit frtxtFirstName;

    public TextEdit frtxtSymbol;

    public LabelControl lblDesc;

    public LabelControl lblGroup;

    public LabelControl lblBarcode;

    public LabelControl lblLastName;

    public LabelControl lblName;

    public UC_UserFeatures vruFeatures;

    public User.Attribute.UserAttributeValue.View.UC_UserAttributeValues vruAttributes;

    private CheckEdit frbitIsAdmin;

    protected TextEdit frtxtCardNumber;

    protected LabelControl lblCardNumber;

    public TextEdit frtxtDomainLogin;

    public LabelControl lblDomainLogin;

    private LabelControl btnCheckExistsDomainLogin;

    private void btnCheckExistsDomainLogin_Click(object sender, EventArgs e)
    {
      string text = frtxtDomainLogin.Text;
      if (!string.IsNullOrEmpty(text))
      {
        using (PrincipalContext context = new PrincipalContext(ContextType.Domain))
        {
          UserPrincipal principal = UserPrincipal.FindByIdentity(context, IdentityType.SamAccountName, text);
          if (principal == null)
          {
            Utilities.Cl_Message.Messages.Error("Nie znaleziono takiego użytkownika");
            return;
          }

          Utilities.Cl_Message.Messages.Message("Zaleziono użytkownika " + principal.Name);
        }
      }
      else
      {
        Utilities.Cl_Message.Messages.Warning("Nie podano konta użytkownika");
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      gpcUser = new DevExpress.XtraEditors.GroupControl();
      tabUser = new DevExpress.XtraTab.XtraTabControl();
      tabBase = new DevExpress.XtraTab.XtraTabPage();
      groupControl5 = new DevExpress.XtraEditors.GroupControl();
      frtxtCardNumber = new DevExpress.XtraEditors.TextEdit();
      lblCardNumber = new DevExpress.XtraEditors.LabelControl();
      frtxtAuthorizationCode = new DevExpress.XtraEditors.TextEdit();
      lblAuthCode = new DevExpress.XtraEditors.LabelControl();
      frtxtLogin = new DevExpress.XtraEditors.TextEdit();
      frtxtPassword = new DevExpress.XtraEditors.TextEdit();
      lblLogin = new DevExpress.XtraEditors.LabelControl();
      lblPassword = new DevExpress.XtraEditors.LabelControl();
      groupControl2 = new DevExpress.XtraEditors.GroupControl();
      btnCheckExistsDomainLogin = new DevExpress.XtraEditors.LabelControl();
      frtxtDomainLogin = new DevExpress.XtraEditors.TextEdit();
      lblDomainLogin = new DevExpress.XtraEditors.LabelControl();
      frbitIsAdmin = new DevExpress.XtraEditors.CheckEdit();
      frintUserGroup = new elmeTia.Controls.User.Group.View.Cl_UserGroupLookUpEdit();
      frtxtDesc = new DevExpress.XtraEditors.MemoEdit();
      frtxtLastName = new DevExpress.XtraEditors.TextEdit();
      frtxtFirstName = new DevExpress.XtraEditors.TextEdit();
      frtxtSymbol = new DevExpress.XtraEditors.TextEdit();
      frtxtBarcode = new DevExpress.XtraEditors.TextEdit();
      lblDesc = new DevExpress.XtraEditors.LabelControl();
      lblGroup = new DevExpress.XtraEditors.LabelControl();
      lblBarcode = new DevExpress.XtraEditors.LabelControl();
      lblLastName = new DevExpress.XtraEditors.LabelControl();
      lblName = new DevExpress.XtraEditors.LabelControl();
      lblSymbol = new DevExpress.XtraEditors.LabelControl();
      tabFeatures = new DevExpress.XtraTab.XtraTabPage();
      groupControl3 = new DevExpress.XtraEditors.GroupControl();
      vruFeatures = new elmeTia.Controls.User.Feature.UserFeature.View.UC_UserFeatures();
      tabAttributes = new DevExpress.XtraTab.XtraTabPage();
      groupControl4 = new DevExpress.XtraEditors.GroupControl();
      vruAttributes = new elmeTia.Controls.User.Attribute.UserAttributeValue.View.UC_UserAttributeValues();
      uC_UserFeatures1 = new elmeTia.Controls.User.Feature.UserFeature.View.UC_UserFeatures();
      ((System.ComponentModel.ISupportInitialize)gpcUser).BeginInit();
      gpcUser.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)tabUser).BeginInit();
      tabUser.SuspendLayout();
      tabBase.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)groupControl5).BeginInit();
      groupControl5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)frtxtCardNumber.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frtxtAuthorizationCode.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frtxtLogin.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frtxtPassword.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
      groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)frtxtDomainLogin.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frbitIsAdmin.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frintUserGroup.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frtxtDesc.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frtxtLastName.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frtxtFirstName.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frtxtSymbol.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)frtxtBarcode.Properties).BeginInit();
      tabFeatures.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
      groupControl3.SuspendLayout();
      tabAttributes.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)groupControl4).BeginInit();
      groupControl4.SuspendLayout();
      SuspendLayout();
      btnSave.Appearance.BackColor = System.Drawing.Color.White;
      btnSave.Appearance.BorderColor = System.Drawing.Color.FromArgb(178, 178, 178);
      btnSave.Appearance.Options.UseBackColor = true;
      btnSave.Location = new System.Drawing.Point(324, 517);
      btnSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      btnCancel.Appearance.BackColor = System.Drawing.Color.White;
      btnCancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(178, 178, 178);
      btnCancel.Appearance.Options.UseBackColor = true;
      btnCancel.Location = new System.Drawing.Point(405, 517);
      btnCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      gpcUser.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
      gpcUser.Controls.Add(tabUser);
      gpcUser.Location = new System.Drawing.Point(4, 4);
      gpcUser.Margin = new System.Windows.Forms.Padding(0);
      gpcUser.Name = "gpcUser";
      gpcUser.ShowCaption = false;
      gpcUser.Size = new System.Drawing.Size(484, 503);
      gpcUser.TabIndex = 0;
      gpcUser.Text = "Użytkownik";
      tabUser.Dock = System.Windows.Forms.DockStyle.Fill;
      tabUser.Location = new System.Drawing.Point(2, 2);
      tabUser.Name = "tabUser";
      tabUser.SelectedTabPage = tabBase;
      tabUser.Size = new System.Drawing.Size(480, 499);
      tabUser.TabIndex = 0;
      tabUser.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabBase, tabFeatures, tabAttributes });
      tabBase.Controls.Add(groupControl5);
      tabBase.Controls.Add(groupControl2);
      tabBase.Name = "tabBase";
      tabBase.Padding = new System.Windows.Forms.Padding(4);
      tabBase.Size = new System.Drawing.Size(478, 470);
      tabBase.Text = "Dane użytkownika";
      groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      groupControl5.Controls.Add(frtxtCardNumber);
      groupControl5.Controls.Add(lblCardNumber);
      groupControl5.Controls.Add(frtxtAuthorizationCode);
      groupControl5.Controls.Add(lblAuthCode);
      groupControl5.Controls.Add(frtxtLogin);
      groupControl5.Controls.Add(frtxtPassword);
      groupControl5.Controls.Add(lblLogin);
      groupControl5.Controls.Add(lblPassword);
      groupControl5.Location = new System.Drawing.Point(4, 316);
      groupControl5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
      groupControl5.Name = "groupControl5";
      groupControl5.Size = new System.Drawing.Size(470, 150);
      groupControl5.TabIndex = 1;
      groupControl5.Text = "Dane logowania";
      frtxtCardNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtCardNumber.Location = new System.Drawing.Point(120, 120);
      frtxtCardNumber.Name = "frtxtCardNumber";
      frtxtCardNumber.Properties.MaxLength = 255;
      frtxtCardNumber.Size = new System.Drawing.Size(335, 20);
      frtxtCardNumber.TabIndex = 7;
      lblCardNumber.Location = new System.Drawing.Point(20, 123);
      lblCardNumber.Name = "lblCardNumber";
      lblCardNumber.Size = new System.Drawing.Size(63, 13);
      lblCardNumber.TabIndex = 6;
      lblCardNumber.Text = "Numer karty:";
      frtxtAuthorizationCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtAuthorizationCode.Location = new System.Drawing.Point(120, 90);
      frtxtAuthorizationCode.Name = "frtxtAuthorizationCode";
      frtxtAuthorizationCode.Properties.MaxLength = 255;
      frtxtAuthorizationCode.Size = new System.Drawing.Size(335, 20);
      frtxtAuthorizationCode.TabIndex = 5;
      lblAuthCode.Location = new System.Drawing.Point(20, 93);
      lblAuthCode.Name = "lblAuthCode";
      lblAuthCode.Size = new System.Drawing.Size(94, 13);
      lblAuthCode.TabIndex = 4;
      lblAuthCode.Text = "Kod autoryzacyjny:";
      frtxtLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtLogin.Location = new System.Drawing.Point(120, 30);
      frtxtLogin.Name = "frtxtLogin";
      frtxtLogin.Properties.MaxLength = 255;
      frtxtLogin.Size = new System.Drawing.Size(335, 20);
      frtxtLogin.TabIndex = 1;
      frtxtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtPassword.Location = new System.Drawing.Point(120, 60);
      frtxtPassword.Name = "frtxtPassword";
      frtxtPassword.Properties.MaxLength = 255;
      frtxtPassword.Properties.PasswordChar = '*';
      frtxtPassword.Size = new System.Drawing.Size(335, 20);
      frtxtPassword.TabIndex = 3;
      lblLogin.Location = new System.Drawing.Point(20, 33);
      lblLogin.Name = "lblLogin";
      lblLogin.Size = new System.Drawing.Size(29, 13);
      lblLogin.TabIndex = 0;
      lblLogin.Text = "Login:";
      lblPassword.Location = new System.Drawing.Point(20, 63);
      lblPassword.Name = "lblPassword";
      lblPassword.Size = new System.Drawing.Size(31, 13);
      lblPassword.TabIndex = 2;
      lblPassword.Text = "Hasło:";
      groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      groupControl2.Controls.Add(btnCheckExistsDomainLogin);
      groupControl2.Controls.Add(frtxtDomainLogin);
      groupControl2.Controls.Add(lblDomainLogin);
      groupControl2.Controls.Add(frbitIsAdmin);
      groupControl2.Controls.Add(frintUserGroup);
      groupControl2.Controls.Add(frtxtDesc);
      groupControl2.Controls.Add(frtxtLastName);
      groupControl2.Controls.Add(frtxtFirstName);
      groupControl2.Controls.Add(frtxtSymbol);
      groupControl2.Controls.Add(frtxtBarcode);
      groupControl2.Controls.Add(lblDesc);
      groupControl2.Controls.Add(lblGroup);
      groupControl2.Controls.Add(lblBarcode);
      groupControl2.Controls.Add(lblLastName);
      groupControl2.Controls.Add(lblName);
      groupControl2.Controls.Add(lblSymbol);
      groupControl2.Location = new System.Drawing.Point(4, 4);
      groupControl2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
      groupControl2.Name = "groupControl2";
      groupControl2.Size = new System.Drawing.Size(470, 306);
      groupControl2.TabIndex = 0;
      groupControl2.Text = "Podstawowe";
      btnCheckExistsDomainLogin.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
      btnCheckExistsDomainLogin.Appearance.Options.UseFont = true;
      btnCheckExistsDomainLogin.Location = new System.Drawing.Point(414, 283);
      btnCheckExistsDomainLogin.Name = "btnCheckExistsDomainLogin";
      btnCheckExistsDomainLogin.Size = new System.Drawing.Size(41, 13);
      btnCheckExistsDomainLogin.TabIndex = 15;
      btnCheckExistsDomainLogin.Text = "Sprawdź";
      btnCheckExistsDomainLogin.Click += new System.EventHandler(btnCheckExistsDomainLogin_Click);
      frtxtDomainLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtDomainLogin.Location = new System.Drawing.Point(120, 280);
      frtxtDomainLogin.Name = "frtxtDomainLogin";
      frtxtDomainLogin.Properties.MaxLength = 30;
      frtxtDomainLogin.Size = new System.Drawing.Size(288, 20);
      frtxtDomainLogin.TabIndex = 14;
      lblDomainLogin.Location = new System.Drawing.Point(20, 283);
      lblDomainLogin.Name = "lblDomainLogin";
      lblDomainLogin.Size = new System.Drawing.Size(87, 13);
      lblDomainLogin.TabIndex = 13;
      lblDomainLogin.Text = "Konto domenowe:";
      frbitIsAdmin.Location = new System.Drawing.Point(120, 250);
      frbitIsAdmin.Name = "frbitIsAdmin";
      frbitIsAdmin.Properties.Caption = "Administrator systemu";
      frbitIsAdmin.Size = new System.Drawing.Size(143, 20);
      frbitIsAdmin.TabIndex = 12;
      frintUserGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frintUserGroup.Location = new System.Drawing.Point(120, 150);
      frintUserGroup.Name = "frintUserGroup";
      frintUserGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Usun", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
      frintUserGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]{new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Symbol", "Symbol", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Nazwa", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
      frintUserGroup.Properties.DisplayMember = "Name";
      frintUserGroup.Properties.NullText = "<Grupa użytkowników>";
      frintUserGroup.Properties.ValueMember = "Id";
      frintUserGroup.Size = new System.Drawing.Size(335, 20);
      frintUserGroup.TabIndex = 9;
      frintUserGroup.ToolTip = "Nazwa";
      frtxtDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtDesc.Location = new System.Drawing.Point(120, 180);
      frtxtDesc.Name = "frtxtDesc";
      frtxtDesc.Size = new System.Drawing.Size(335, 60);
      frtxtDesc.TabIndex = 11;
      frtxtLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtLastName.Location = new System.Drawing.Point(120, 90);
      frtxtLastName.Name = "frtxtLastName";
      frtxtLastName.Properties.MaxLength = 255;
      frtxtLastName.Size = new System.Drawing.Size(335, 20);
      frtxtLastName.TabIndex = 5;
      frtxtFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtFirstName.Location = new System.Drawing.Point(120, 60);
      frtxtFirstName.Name = "frtxtFirstName";
      frtxtFirstName.Properties.MaxLength = 255;
      frtxtFirstName.Size = new System.Drawing.Size(335, 20);
      frtxtFirstName.TabIndex = 3;
      frtxtSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtSymbol.Location = new System.Drawing.Point(120, 30);
      frtxtSymbol.Name = "frtxtSymbol";
      frtxtSymbol.Properties.MaxLength = 30;
      frtxtSymbol.Size = new System.Drawing.Size(335, 20);
      frtxtSymbol.TabIndex = 1;
      frtxtBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      frtxtBarcode.Location = new System.Drawing.Point(120, 120);
      frtxtBarcode.Name = "frtxtBarcode";
      frtxtBarcode.Properties.MaxLength = 20;
      frtxtBarcode.Size = new System.Drawing.Size(335, 20);
      frtxtBarcode.TabIndex = 7;
      lblDesc.Location = new System.Drawing.Point(20, 183);
      lblDesc.Name = "lblDesc";
      lblDesc.Size = new System.Drawing.Size(25, 13);
      lblDesc.TabIndex = 10;
      lblDesc.Text = "Opis:";
      lblGroup.Location = new System.Drawing.Point(20, 153);
      lblGroup.Name = "lblGroup";
      lblGroup.Size = new System.Drawing.Size(33, 13);
      lblGroup.TabIndex = 8;
      lblGroup.Text = "Grupa:";
      lblBarcode.Location = new System.Drawing.Point(20, 123);
      lblBarcode.Name = "lblBarcode";
      lblBarcode.Size = new System.Drawing.Size(70, 13);
      lblBarcode.TabIndex = 6;
      lblBarcode.Text = "Kod kreskowy:";
      lblLastName.Location = new System.Drawing.Point(20, 93);
      lblLastName.Name = "lblLastName";
      lblLastName.Size = new System.Drawing.Size(48, 13);
      lblLastName.TabIndex = 4;
      lblLastName.Text = "Nazwisko:";
      lblName.Location = new System.Drawing.Point(20, 63);
      lblName.Name = "lblName";
      lblName.Size = new System.Drawing.Size(24, 13);
      lblName.TabIndex = 2;
      lblName.Text = "Imię:";
      lblSymbol.Location = new System.Drawing.Point(20, 33);
      lblSymbol.Name = "lblSymbol";
      lblSymbol.Size = new System.Drawing.Size(38, 13);
      lblSymbol.TabIndex = 0;
      lblSymbol.Text = "Symbol:";
      tabFeatures.Controls.Add(groupControl3);
      tabFeatures.Name = "tabFeatures";
      tabFeatures.Padding = new System.Windows.Forms.Padding(4);
      tabFeatures.Size = new System.Drawing.Size(478, 470);
      tabFeatures.Text = "Cechy";
      groupControl3.Controls.Add(vruFeatures);
      groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
      groupControl3.Location = new System.Drawing.Point(4, 4);
      groupControl3.Name = "groupControl3";
      groupControl3.ShowCaption = false;
      groupControl3.Size = new System.Drawing.Size(470, 462);
      groupControl3.TabIndex = 1;
      groupControl3.Text = "groupControl3";
      vruFeatures.ButtonEditVisibility = false;
      vruFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
      vruFeatures.Location = new System.Drawing.Point(2, 2);
      vruFeatures.Name = "vruFeatures";
      vruFeatures.Size = new System.Drawing.Size(466, 458);
      vruFeatures.TabIndex = 0;
      tabAttributes.Controls.Add(groupControl4);
      tabAttributes.Name = "tabAttributes";
      tabAttributes.Padding = new System.Windows.Forms.Padding(4);
      tabAttributes.Size = new System.Drawing.Size(478, 470);
      tabAttributes.Text = "Atrybuty";
      groupControl4.Controls.Add(vruAttributes);
      groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
      groupControl4.Location = new System.Drawing.Point(4, 4);
      groupControl4.Name = "groupControl4";
      groupControl4.ShowCaption = false;
      groupControl4.Size = new System.Drawing.Size(470, 462);
      groupControl4.TabIndex = 1;
      groupControl4.Text = "groupControl4";
      vruAttributes.ButtonEditVisibility = false;
      vruAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
      vruAttributes.Location = new System.Drawing.Point(2, 2);
      vruAttributes.Name = "vruAttributes";
      vruAttributes.Size = new System.Drawing.Size(466, 458);
      vruAttributes.TabIndex = 0;
      uC_UserFeatures1.ButtonEditVisibility = false;
      uC_UserFeatures1.Location = new System.Drawing.Point(0, 0);
      uC_UserFeatures1.Name = "uC_UserFeatures1";
      uC_UserFeatures1.Size = new System.Drawing.Size(484, 441);
      uC_UserFeatures1.TabIndex = 0;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(492, 548);
      Controls.Add(gpcUser);
      IconOptions.ShowIcon = false;
      Name = "Frm_ElmeTiaUser";
      Text = "Użytkownik";
      Controls.SetChildIndex(btnCancel, 0);
      Controls.SetChildIndex(btnSave, 0);
      Controls.SetChildIndex(gpcUser, 0);
      ((System.ComponentModel.ISupportInitialize)gpcUser).EndInit();
      gpcUser.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)tabUser).EndInit();
      tabUser.ResumeLayout(false);
      tabBase.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)groupControl5).EndInit();
      groupControl5.ResumeLayout(false);
      groupControl5.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)frtxtCardNumber.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frtxtAuthorizationCode.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frtxtLogin.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frtxtPassword.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
      groupControl2.ResumeLayout(false);
      groupControl2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)frtxtDomainLogin.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frbitIsAdmin.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frintUserGroup.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frtxtDesc.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frtxtLastName.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frtxtFirstName.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frtxtSymbol.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)frtxtBarcode.Properties).EndInit();
      tabFeatures.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
      groupControl3.ResumeLayout(false);
      tabAttributes.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)groupControl4).EndInit();
      groupControl4.ResumeLayout(false);
      ResumeLayout(false);
    }

    Size elmeTia.Controls.ViewForm.Interface.I_ViewFormInfo.Size
    {
      get => Size;
      set => Size = value;
    }
  }
}
