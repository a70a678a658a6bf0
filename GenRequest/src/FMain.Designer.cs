using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Xml.XPath;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.Security.Cryptography;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace GenRequest
{
	public partial class FMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.LinkLabel BGeneratePkcs10;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.LinkLabel BAbout;
		private System.Windows.Forms.LinkLabel BCreatePkcs12;
		private System.Windows.Forms.LinkLabel BRenovation;
		private System.Windows.Forms.Panel TPanelData;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.LinkLabel BPanelDataOk;
		private System.Windows.Forms.LinkLabel BPanelDataBack;
		private System.Windows.Forms.TextBox TColonia;
		private System.Windows.Forms.LinkLabel linkLabel54;
		private System.Windows.Forms.TextBox TLocality;
		private System.Windows.Forms.LinkLabel linkLabel53;
		private System.Windows.Forms.LinkLabel linkLabel52;
		private System.Windows.Forms.LinkLabel linkLabel51;
		private System.Windows.Forms.LinkLabel linkLabel50;
		private System.Windows.Forms.LinkLabel linkLabel49;
		private System.Windows.Forms.LinkLabel linkLabel48;
		private System.Windows.Forms.LinkLabel linkLabel34;
		private System.Windows.Forms.TextBox TNumber;
		private System.Windows.Forms.TextBox TStreet;
		private System.Windows.Forms.TextBox TPostal;
		private System.Windows.Forms.LinkLabel linkLabel26;
		private System.Windows.Forms.TextBox TMatern;
		private System.Windows.Forms.TextBox TPatern;
		private System.Windows.Forms.LinkLabel linkLabel6;
		private System.Windows.Forms.TextBox TRevocateConfirmation;
		private System.Windows.Forms.LinkLabel linkLabel5;
		private System.Windows.Forms.TextBox TRevocateSecret;
		private System.Windows.Forms.LinkLabel linkLabel16;
		private System.Windows.Forms.ComboBox TMunicipioDomicilio;
		private System.Windows.Forms.ComboBox TMunicipioLaboral;
		private System.Windows.Forms.TextBox TState;
		private System.Windows.Forms.LinkLabel linkLabel32;
		private System.Windows.Forms.LinkLabel linkLabel31;
		private System.Windows.Forms.LinkLabel linkLabel30;
		private System.Windows.Forms.TextBox TCountry;
		private System.Windows.Forms.LinkLabel linkLabel28;
		private System.Windows.Forms.LinkLabel linkLabel27;
		private System.Windows.Forms.TextBox TOrganizationUnit;
		private System.Windows.Forms.TextBox TEmail;
		private System.Windows.Forms.TextBox TCURP;
		private System.Windows.Forms.TextBox TRFC;
		private System.Windows.Forms.TextBox TName;
		private System.Windows.Forms.LinkLabel linkLabel7;
		private System.Windows.Forms.LinkLabel TSubTitle;
		private System.Windows.Forms.LinkLabel linkLabel4;
		private System.Windows.Forms.LinkLabel linkLabel3;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.Panel TPanelPrivate;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.LinkLabel BPanelPrivateOk;
		private System.Windows.Forms.LinkLabel BPanelPrivateCancel;
		private System.Windows.Forms.LinkLabel linkLabel9;
		private System.Windows.Forms.LinkLabel linkLabel10;
		private System.Windows.Forms.TextBox TPrivateConfirmation;
		private System.Windows.Forms.TextBox TPrivateSecret;
		private System.Windows.Forms.LinkLabel linkLabel11;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Panel TPanelEnd;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.LinkLabel BPanelEndOk;
		private System.Windows.Forms.LinkLabel TPanelEndInfo;
		private System.Windows.Forms.LinkLabel linkLabel12;
		private System.Windows.Forms.Panel TPanelPkcs121;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.LinkLabel BPanelPkcs12Ok;
		private System.Windows.Forms.LinkLabel linkLabel17;
		private System.Windows.Forms.PictureBox TPanelPkcs121PrivateSelect;
		private System.Windows.Forms.TextBox TPanelPkcs121Private;
		private System.Windows.Forms.PictureBox TPanelPkcs121Select;
		private System.Windows.Forms.TextBox TPanelPkcs121Certificate;
		private System.Windows.Forms.LinkLabel linkLabel23;
		private System.Windows.Forms.LinkLabel linkLabel18;
		private System.Windows.Forms.LinkLabel linkLabel19;
		private System.Windows.Forms.Panel TPanelPkcs122;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.LinkLabel BPkcs122Ok;
		private System.Windows.Forms.TextBox TPanelPkcs122Secret;
		private System.Windows.Forms.LinkLabel linkLabel29;
		private System.Windows.Forms.LinkLabel TPanelPkcs122Title;
		private System.Windows.Forms.Panel TPanelMenu;
		private System.Windows.Forms.LinkLabel linkLabel33;
		private System.Windows.Forms.LinkLabel linkLabel24;
		private System.Windows.Forms.LinkLabel linkLabel22;
		private System.Windows.Forms.LinkLabel linkLabel21;
		private System.Windows.Forms.Panel TPanelAbout;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.LinkLabel linkLabel25;
		private System.Windows.Forms.Panel TRenovationInformation;
		private System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.LinkLabel BRenovationLoadData;
		private System.Windows.Forms.LinkLabel linkLabel8;
		private System.Windows.Forms.LinkLabel linkLabel35;
		private System.Windows.Forms.LinkLabel linkLabel36;
		private System.Windows.Forms.Panel TRenovationLoadData;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.LinkLabel BRevocationAnalize;
		private System.Windows.Forms.LinkLabel BRevocationAgree;
		private System.Windows.Forms.PictureBox BRenovationSelect;
		private System.Windows.Forms.TextBox TRenovationPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel linkLabel37;
		private System.Windows.Forms.LinkLabel linkLabel38;
		private System.Windows.Forms.TextBox TRenovationPfx;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel TRenovationGenerate;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.LinkLabel BRenovateGenerate;
		private System.Windows.Forms.LinkLabel BRenovationBackAnalize;
		private System.Windows.Forms.LinkLabel BRenovationExternal;
		private System.Windows.Forms.LinkLabel linkLabel43;
		private System.Windows.Forms.TextBox TRenovationPrivateConfirmation;
		private System.Windows.Forms.LinkLabel linkLabel44;
		private System.Windows.Forms.TextBox TRenovationPrivatePassword;
		private System.Windows.Forms.LinkLabel linkLabel45;
		private System.Windows.Forms.LinkLabel linkLabel39;
		private System.Windows.Forms.TextBox TRenovationChallengeConfirmation;
		private System.Windows.Forms.LinkLabel linkLabel41;
		private System.Windows.Forms.TextBox TRenovationChallenge;
		private System.Windows.Forms.LinkLabel linkLabel42;
		private System.Windows.Forms.LinkLabel TRenovationUserInformation;
		private System.Windows.Forms.LinkLabel linkLabel40;
		private System.Windows.Forms.Panel TRenovationFinish;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.LinkLabel BRenovationFinishOk;
		private System.Windows.Forms.LinkLabel TRenovationFinishInfo;
		private System.Windows.Forms.LinkLabel linkLabel47;
		private System.Windows.Forms.Panel TPanelLogo;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.LinkLabel BPanelLogoOk;
		private System.Windows.Forms.LinkLabel BPanelLogoCancel;
		private System.Windows.Forms.LinkLabel linkLabel14;
		private System.Windows.Forms.LinkLabel linkLabel13;
		/// <summary>
		/// Builds every wizard panel; both final "Aceptar" links rerun FMain_Load when clicked.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.BGeneratePkcs10 = new System.Windows.Forms.LinkLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.BAbout = new System.Windows.Forms.LinkLabel();
			this.BCreatePkcs12 = new System.Windows.Forms.LinkLabel();
			this.BRenovation = new System.Windows.Forms.LinkLabel();
			this.TPanelData = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.BPanelDataOk = new System.Windows.Forms.LinkLabel();
			this.BPanelDataBack = new System.Windows.Forms.LinkLabel();
			this.TColonia = new System.Windows.Forms.TextBox();
			this.linkLabel54 = new System.Windows.Forms.LinkLabel();
			this.TLocality = new System.Windows.Forms.TextBox();
			this.linkLabel53 = new System.Windows.Forms.LinkLabel();
			this.linkLabel52 = new System.Windows.Forms.LinkLabel();
			this.linkLabel51 = new System.Windows.Forms.LinkLabel();
			this.linkLabel50 = new System.Windows.Forms.LinkLabel();
			this.linkLabel49 = new System.Windows.Forms.LinkLabel();
			this.linkLabel48 = new System.Windows.Forms.LinkLabel();
			this.linkLabel34 = new System.Windows.Forms.LinkLabel();
			this.TNumber = new System.Windows.Forms.TextBox();
			this.TStreet = new System.Windows.Forms.TextBox();
			this.TPostal = new System.Windows.Forms.TextBox();
			this.linkLabel26 = new System.Windows.Forms.LinkLabel();
			this.TMatern = new System.Windows.Forms.TextBox();
			this.TPatern = new System.Windows.Forms.TextBox();
			this.linkLabel6 = new System.Windows.Forms.LinkLabel();
			this.TRevocateConfirmation = new System.Windows.Forms.TextBox();
			this.linkLabel5 = new System.Windows.Forms.LinkLabel();
			this.TRevocateSecret = new System.Windows.Forms.TextBox();
			this.linkLabel16 = new System.Windows.Forms.LinkLabel();
			this.TMunicipioDomicilio = new System.Windows.Forms.ComboBox();
			this.TMunicipioLaboral = new System.Windows.Forms.ComboBox();
			this.TState = new System.Windows.Forms.TextBox();
			this.linkLabel32 = new System.Windows.Forms.LinkLabel();
			this.linkLabel31 = new System.Windows.Forms.LinkLabel();
			this.linkLabel30 = new System.Windows.Forms.LinkLabel();
			this.TCountry = new System.Windows.Forms.TextBox();
			this.linkLabel28 = new System.Windows.Forms.LinkLabel();
			this.linkLabel27 = new System.Windows.Forms.LinkLabel();
			this.TOrganizationUnit = new System.Windows.Forms.TextBox();
			this.TEmail = new System.Windows.Forms.TextBox();
			this.TCURP = new System.Windows.Forms.TextBox();
			this.TRFC = new System.Windows.Forms.TextBox();
			this.TName = new System.Windows.Forms.TextBox();
			this.linkLabel7 = new System.Windows.Forms.LinkLabel();
			this.TSubTitle = new System.Windows.Forms.LinkLabel();
			this.linkLabel4 = new System.Windows.Forms.LinkLabel();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.TPanelPrivate = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.BPanelPrivateOk = new System.Windows.Forms.LinkLabel();
			this.BPanelPrivateCancel = new System.Windows.Forms.LinkLabel();
			this.linkLabel9 = new System.Windows.Forms.LinkLabel();
			this.linkLabel10 = new System.Windows.Forms.LinkLabel();
			this.TPrivateConfirmation = new System.Windows.Forms.TextBox();
			this.TPrivateSecret = new System.Windows.Forms.TextBox();
			this.linkLabel11 = new System.Windows.Forms.LinkLabel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.TPanelEnd = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.BPanelEndOk = new System.Windows.Forms.LinkLabel();
			this.TPanelEndInfo = new System.Windows.Forms.LinkLabel();
			this.linkLabel12 = new System.Windows.Forms.LinkLabel();
			this.TPanelPkcs121 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.BPanelPkcs12Ok = new System.Windows.Forms.LinkLabel();
			this.linkLabel17 = new System.Windows.Forms.LinkLabel();
			this.TPanelPkcs121PrivateSelect = new System.Windows.Forms.PictureBox();
			this.TPanelPkcs121Private = new System.Windows.Forms.TextBox();
			this.TPanelPkcs121Select = new System.Windows.Forms.PictureBox();
			this.TPanelPkcs121Certificate = new System.Windows.Forms.TextBox();
			this.linkLabel23 = new System.Windows.Forms.LinkLabel();
			this.linkLabel18 = new System.Windows.Forms.LinkLabel();
			this.linkLabel19 = new System.Windows.Forms.LinkLabel();
			this.TPanelPkcs122 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.BPkcs122Ok = new System.Windows.Forms.LinkLabel();
			this.TPanelPkcs122Secret = new System.Windows.Forms.TextBox();
			this.linkLabel29 = new System.Windows.Forms.LinkLabel();
			this.TPanelPkcs122Title = new System.Windows.Forms.LinkLabel();
			this.TPanelMenu = new System.Windows.Forms.Panel();
			this.linkLabel33 = new System.Windows.Forms.LinkLabel();
			this.linkLabel24 = new System.Windows.Forms.LinkLabel();
			this.linkLabel22 = new System.Windows.Forms.LinkLabel();
			this.linkLabel21 = new System.Windows.Forms.LinkLabel();
			this.TPanelAbout = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.linkLabel25 = new System.Windows.Forms.LinkLabel();
			this.TRenovationInformation = new System.Windows.Forms.Panel();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.BRenovationLoadData = new System.Windows.Forms.LinkLabel();
			this.linkLabel8 = new System.Windows.Forms.LinkLabel();
			this.linkLabel35 = new System.Windows.Forms.LinkLabel();
			this.linkLabel36 = new System.Windows.Forms.LinkLabel();
			this.TRenovationLoadData = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.BRevocationAnalize = new System.Windows.Forms.LinkLabel();
			this.BRevocationAgree = new System.Windows.Forms.LinkLabel();
			this.BRenovationSelect = new System.Windows.Forms.PictureBox();
			this.TRenovationPassword = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.linkLabel37 = new System.Windows.Forms.LinkLabel();
			this.linkLabel38 = new System.Windows.Forms.LinkLabel();
			this.TRenovationPfx = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.TRenovationGenerate = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.BRenovateGenerate = new System.Windows.Forms.LinkLabel();
			this.BRenovationBackAnalize = new System.Windows.Forms.LinkLabel();
			this.BRenovationExternal = new System.Windows.Forms.LinkLabel();
			this.linkLabel43 = new System.Windows.Forms.LinkLabel();
			this.TRenovationPrivateConfirmation = new System.Windows.Forms.TextBox();
			this.linkLabel44 = new System.Windows.Forms.LinkLabel();
			this.TRenovationPrivatePassword = new System.Windows.Forms.TextBox();
			this.linkLabel45 = new System.Windows.Forms.LinkLabel();
			this.linkLabel39 = new System.Windows.Forms.LinkLabel();
			this.TRenovationChallengeConfirmation = new System.Windows.Forms.TextBox();
			this.linkLabel41 = new System.Windows.Forms.LinkLabel();
			this.TRenovationChallenge = new System.Windows.Forms.TextBox();
			this.linkLabel42 = new System.Windows.Forms.LinkLabel();
			this.TRenovationUserInformation = new System.Windows.Forms.LinkLabel();
			this.linkLabel40 = new System.Windows.Forms.LinkLabel();
			this.TRenovationFinish = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.BRenovationFinishOk = new System.Windows.Forms.LinkLabel();
			this.TRenovationFinishInfo = new System.Windows.Forms.LinkLabel();
			this.linkLabel47 = new System.Windows.Forms.LinkLabel();
			this.TPanelLogo = new System.Windows.Forms.Panel();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.BPanelLogoOk = new System.Windows.Forms.LinkLabel();
			this.BPanelLogoCancel = new System.Windows.Forms.LinkLabel();
			this.linkLabel14 = new System.Windows.Forms.LinkLabel();
			this.linkLabel13 = new System.Windows.Forms.LinkLabel();
			this.panel2.SuspendLayout();
			this.TPanelData.SuspendLayout();
			this.panel1.SuspendLayout();
			this.TPanelPrivate.SuspendLayout();
			this.panel10.SuspendLayout();
			this.TPanelEnd.SuspendLayout();
			this.panel9.SuspendLayout();
			this.TPanelPkcs121.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TPanelPkcs121PrivateSelect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TPanelPkcs121Select)).BeginInit();
			this.TPanelPkcs122.SuspendLayout();
			this.panel12.SuspendLayout();
			this.TPanelMenu.SuspendLayout();
			this.TPanelAbout.SuspendLayout();
			this.TRenovationInformation.SuspendLayout();
			this.panel8.SuspendLayout();
			this.TRenovationLoadData.SuspendLayout();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BRenovationSelect)).BeginInit();
			this.TRenovationGenerate.SuspendLayout();
			this.panel11.SuspendLayout();
			this.TRenovationFinish.SuspendLayout();
			this.panel6.SuspendLayout();
			this.TPanelLogo.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Dock = System.Windows.Forms.DockStyle.Right;
			this.label4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(672, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(114, 26);
			this.label4.TabIndex = 7;
			this.label4.Text = "Versión 2.20\r\n2020 Derechos Reservados";
			this.label4.UseCompatibleTextRendering = true;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Gray;
			this.label5.Dock = System.Windows.Forms.DockStyle.Top;
			this.label5.Location = new System.Drawing.Point(10, 178);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(786, 1);
			this.label5.TabIndex = 17;
			this.label5.Text = "label5";
			// 
			// BGeneratePkcs10
			// 
			this.BGeneratePkcs10.Dock = System.Windows.Forms.DockStyle.Left;
			this.BGeneratePkcs10.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BGeneratePkcs10.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.BGeneratePkcs10.Location = new System.Drawing.Point(0, 0);
			this.BGeneratePkcs10.Name = "BGeneratePkcs10";
			this.BGeneratePkcs10.Size = new System.Drawing.Size(127, 47);
			this.BGeneratePkcs10.TabIndex = 18;
			this.BGeneratePkcs10.TabStop = true;
			this.BGeneratePkcs10.Text = "Generación de Solicitud\r\nCertificado Digital";
			this.BGeneratePkcs10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BGeneratePkcs10.UseCompatibleTextRendering = true;
			this.BGeneratePkcs10.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BGeneratePkcs10_LinkClicked);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel2.Controls.Add(this.BAbout);
			this.panel2.Controls.Add(this.BCreatePkcs12);
			this.panel2.Controls.Add(this.BRenovation);
			this.panel2.Controls.Add(this.BGeneratePkcs10);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(10, 179);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(786, 47);
			this.panel2.TabIndex = 22;
			// 
			// BAbout
			// 
			this.BAbout.Dock = System.Windows.Forms.DockStyle.Left;
			this.BAbout.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BAbout.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.BAbout.Location = new System.Drawing.Point(486, 0);
			this.BAbout.Name = "BAbout";
			this.BAbout.Size = new System.Drawing.Size(85, 47);
			this.BAbout.TabIndex = 24;
			this.BAbout.TabStop = true;
			this.BAbout.Text = "Información";
			this.BAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BAbout.UseCompatibleTextRendering = true;
			this.BAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BAbout_LinkClicked);
			// 
			// BCreatePkcs12
			// 
			this.BCreatePkcs12.Dock = System.Windows.Forms.DockStyle.Left;
			this.BCreatePkcs12.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BCreatePkcs12.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.BCreatePkcs12.Location = new System.Drawing.Point(282, 0);
			this.BCreatePkcs12.Name = "BCreatePkcs12";
			this.BCreatePkcs12.Size = new System.Drawing.Size(204, 47);
			this.BCreatePkcs12.TabIndex = 23;
			this.BCreatePkcs12.TabStop = true;
			this.BCreatePkcs12.Text = "Verificación y Creación de Archivo\r\nFirma Electrónica Avanzada";
			this.BCreatePkcs12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BCreatePkcs12.UseCompatibleTextRendering = true;
			this.BCreatePkcs12.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BCreatePkcs12_LinkClicked);
			// 
			// BRenovation
			// 
			this.BRenovation.Dock = System.Windows.Forms.DockStyle.Left;
			this.BRenovation.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BRenovation.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.BRenovation.Location = new System.Drawing.Point(127, 0);
			this.BRenovation.Name = "BRenovation";
			this.BRenovation.Size = new System.Drawing.Size(155, 47);
			this.BRenovation.TabIndex = 22;
			this.BRenovation.TabStop = true;
			this.BRenovation.Text = "Renovación de Solicitud Certificado Digital";
			this.BRenovation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BRenovation.UseCompatibleTextRendering = true;
			this.BRenovation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BRenovation_LinkClicked);
			// 
			// TPanelData
			// 
			this.TPanelData.BackColor = System.Drawing.Color.Transparent;
			this.TPanelData.Controls.Add(this.panel1);
			this.TPanelData.Controls.Add(this.TColonia);
			this.TPanelData.Controls.Add(this.linkLabel54);
			this.TPanelData.Controls.Add(this.TLocality);
			this.TPanelData.Controls.Add(this.linkLabel53);
			this.TPanelData.Controls.Add(this.linkLabel52);
			this.TPanelData.Controls.Add(this.linkLabel51);
			this.TPanelData.Controls.Add(this.linkLabel50);
			this.TPanelData.Controls.Add(this.linkLabel49);
			this.TPanelData.Controls.Add(this.linkLabel48);
			this.TPanelData.Controls.Add(this.linkLabel34);
			this.TPanelData.Controls.Add(this.TNumber);
			this.TPanelData.Controls.Add(this.TStreet);
			this.TPanelData.Controls.Add(this.TPostal);
			this.TPanelData.Controls.Add(this.linkLabel26);
			this.TPanelData.Controls.Add(this.TMatern);
			this.TPanelData.Controls.Add(this.TPatern);
			this.TPanelData.Controls.Add(this.linkLabel6);
			this.TPanelData.Controls.Add(this.TRevocateConfirmation);
			this.TPanelData.Controls.Add(this.linkLabel5);
			this.TPanelData.Controls.Add(this.TRevocateSecret);
			this.TPanelData.Controls.Add(this.linkLabel16);
			this.TPanelData.Controls.Add(this.TMunicipioDomicilio);
			this.TPanelData.Controls.Add(this.TMunicipioLaboral);
			this.TPanelData.Controls.Add(this.TState);
			this.TPanelData.Controls.Add(this.linkLabel32);
			this.TPanelData.Controls.Add(this.linkLabel31);
			this.TPanelData.Controls.Add(this.linkLabel30);
			this.TPanelData.Controls.Add(this.TCountry);
			this.TPanelData.Controls.Add(this.linkLabel28);
			this.TPanelData.Controls.Add(this.linkLabel27);
			this.TPanelData.Controls.Add(this.TOrganizationUnit);
			this.TPanelData.Controls.Add(this.TEmail);
			this.TPanelData.Controls.Add(this.TCURP);
			this.TPanelData.Controls.Add(this.TRFC);
			this.TPanelData.Controls.Add(this.TName);
			this.TPanelData.Controls.Add(this.linkLabel7);
			this.TPanelData.Controls.Add(this.TSubTitle);
			this.TPanelData.Controls.Add(this.linkLabel4);
			this.TPanelData.Controls.Add(this.linkLabel3);
			this.TPanelData.Controls.Add(this.linkLabel2);
			this.TPanelData.Dock = System.Windows.Forms.DockStyle.Left;
			this.TPanelData.Location = new System.Drawing.Point(10, 226);
			this.TPanelData.Name = "TPanelData";
			this.TPanelData.Size = new System.Drawing.Size(50, 397);
			this.TPanelData.TabIndex = 24;
			this.TPanelData.Visible = false;
			this.TPanelData.Paint += new System.Windows.Forms.PaintEventHandler(this.TPanelData_Paint);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.BPanelDataOk);
			this.panel1.Controls.Add(this.BPanelDataBack);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 359);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel1.Size = new System.Drawing.Size(50, 38);
			this.panel1.TabIndex = 66;
			// 
			// BPanelDataOk
			// 
			this.BPanelDataOk.BackColor = System.Drawing.Color.LightGray;
			this.BPanelDataOk.Dock = System.Windows.Forms.DockStyle.Right;
			this.BPanelDataOk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BPanelDataOk.LinkColor = System.Drawing.Color.Black;
			this.BPanelDataOk.Location = new System.Drawing.Point(-120, 5);
			this.BPanelDataOk.Name = "BPanelDataOk";
			this.BPanelDataOk.Size = new System.Drawing.Size(85, 28);
			this.BPanelDataOk.TabIndex = 25;
			this.BPanelDataOk.TabStop = true;
			this.BPanelDataOk.Text = "Aceptar";
			this.BPanelDataOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BPanelDataOk.UseCompatibleTextRendering = true;
			this.BPanelDataOk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BPanelDataOk_LinkClicked);
			// 
			// BPanelDataBack
			// 
			this.BPanelDataBack.BackColor = System.Drawing.Color.LightGray;
			this.BPanelDataBack.Dock = System.Windows.Forms.DockStyle.Right;
			this.BPanelDataBack.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BPanelDataBack.LinkColor = System.Drawing.Color.Black;
			this.BPanelDataBack.Location = new System.Drawing.Point(-35, 5);
			this.BPanelDataBack.Name = "BPanelDataBack";
			this.BPanelDataBack.Size = new System.Drawing.Size(85, 28);
			this.BPanelDataBack.TabIndex = 26;
			this.BPanelDataBack.TabStop = true;
			this.BPanelDataBack.Text = "Cancelar";
			this.BPanelDataBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BPanelDataBack.UseCompatibleTextRendering = true;
			this.BPanelDataBack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BPanelLogoCancel_LinkClicked);
			// 
			// TColonia
			// 
			this.TColonia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TColonia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TColonia.Location = new System.Drawing.Point(507, 121);
			this.TColonia.MaxLength = 30;
			this.TColonia.Name = "TColonia";
			this.TColonia.Size = new System.Drawing.Size(117, 21);
			this.TColonia.TabIndex = 15;
			this.TColonia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TColonia_KeyPress);
			// 
			// linkLabel54
			// 
			this.linkLabel54.AutoSize = true;
			this.linkLabel54.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel54.Location = new System.Drawing.Point(112, 166);
			this.linkLabel54.Name = "linkLabel54";
			this.linkLabel54.Size = new System.Drawing.Size(55, 18);
			this.linkLabel54.TabIndex = 65;
			this.linkLabel54.Text = "Localidad:";
			this.linkLabel54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel54.UseCompatibleTextRendering = true;
			// 
			// TLocality
			// 
			this.TLocality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TLocality.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TLocality.Location = new System.Drawing.Point(176, 164);
			this.TLocality.MaxLength = 30;
			this.TLocality.Name = "TLocality";
			this.TLocality.Size = new System.Drawing.Size(179, 21);
			this.TLocality.TabIndex = 17;
			this.TLocality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TName_KeyPress);
			// 
			// linkLabel53
			// 
			this.linkLabel53.AutoSize = true;
			this.linkLabel53.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel53.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel53.Location = new System.Drawing.Point(548, 145);
			this.linkLabel53.Name = "linkLabel53";
			this.linkLabel53.Size = new System.Drawing.Size(33, 15);
			this.linkLabel53.TabIndex = 63;
			this.linkLabel53.Text = "Colonia";
			this.linkLabel53.UseCompatibleTextRendering = true;
			// 
			// linkLabel52
			// 
			this.linkLabel52.AutoSize = true;
			this.linkLabel52.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel52.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel52.Location = new System.Drawing.Point(448, 144);
			this.linkLabel52.Name = "linkLabel52";
			this.linkLabel52.Size = new System.Drawing.Size(36, 15);
			this.linkLabel52.TabIndex = 62;
			this.linkLabel52.Text = "Numero";
			this.linkLabel52.UseCompatibleTextRendering = true;
			// 
			// linkLabel51
			// 
			this.linkLabel51.AutoSize = true;
			this.linkLabel51.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel51.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel51.Location = new System.Drawing.Point(240, 144);
			this.linkLabel51.Name = "linkLabel51";
			this.linkLabel51.Size = new System.Drawing.Size(23, 15);
			this.linkLabel51.TabIndex = 61;
			this.linkLabel51.Text = "Calle";
			this.linkLabel51.UseCompatibleTextRendering = true;
			// 
			// linkLabel50
			// 
			this.linkLabel50.AutoSize = true;
			this.linkLabel50.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel50.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel50.Location = new System.Drawing.Point(633, 144);
			this.linkLabel50.Name = "linkLabel50";
			this.linkLabel50.Size = new System.Drawing.Size(59, 15);
			this.linkLabel50.TabIndex = 60;
			this.linkLabel50.Text = "Codigo Postal";
			this.linkLabel50.UseCompatibleTextRendering = true;
			// 
			// linkLabel49
			// 
			this.linkLabel49.AutoSize = true;
			this.linkLabel49.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel49.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel49.Location = new System.Drawing.Point(485, 56);
			this.linkLabel49.Name = "linkLabel49";
			this.linkLabel49.Size = new System.Drawing.Size(37, 15);
			this.linkLabel49.TabIndex = 59;
			this.linkLabel49.Text = "Materno";
			this.linkLabel49.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkLabel49.UseCompatibleTextRendering = true;
			// 
			// linkLabel48
			// 
			this.linkLabel48.AutoSize = true;
			this.linkLabel48.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel48.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel48.Location = new System.Drawing.Point(356, 56);
			this.linkLabel48.Name = "linkLabel48";
			this.linkLabel48.Size = new System.Drawing.Size(35, 15);
			this.linkLabel48.TabIndex = 58;
			this.linkLabel48.Text = "Paterno";
			this.linkLabel48.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkLabel48.UseCompatibleTextRendering = true;
			// 
			// linkLabel34
			// 
			this.linkLabel34.AutoSize = true;
			this.linkLabel34.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel34.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel34.Location = new System.Drawing.Point(211, 56);
			this.linkLabel34.Name = "linkLabel34";
			this.linkLabel34.Size = new System.Drawing.Size(36, 15);
			this.linkLabel34.TabIndex = 57;
			this.linkLabel34.Text = "Nombre";
			this.linkLabel34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkLabel34.UseCompatibleTextRendering = true;
			// 
			// TNumber
			// 
			this.TNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TNumber.Location = new System.Drawing.Point(435, 121);
			this.TNumber.MaxLength = 20;
			this.TNumber.Name = "TNumber";
			this.TNumber.Size = new System.Drawing.Size(68, 21);
			this.TNumber.TabIndex = 14;
			// 
			// TStreet
			// 
			this.TStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TStreet.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TStreet.Location = new System.Drawing.Point(176, 121);
			this.TStreet.MaxLength = 30;
			this.TStreet.Name = "TStreet";
			this.TStreet.Size = new System.Drawing.Size(255, 21);
			this.TStreet.TabIndex = 13;
			this.TStreet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TStreet_KeyPress);
			// 
			// TPostal
			// 
			this.TPostal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TPostal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TPostal.Location = new System.Drawing.Point(628, 121);
			this.TPostal.MaxLength = 5;
			this.TPostal.Name = "TPostal";
			this.TPostal.Size = new System.Drawing.Size(68, 21);
			this.TPostal.TabIndex = 16;
			this.TPostal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TCURP_KeyPress);
			// 
			// linkLabel26
			// 
			this.linkLabel26.AutoSize = true;
			this.linkLabel26.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel26.Location = new System.Drawing.Point(114, 121);
			this.linkLabel26.Name = "linkLabel26";
			this.linkLabel26.Size = new System.Drawing.Size(53, 18);
			this.linkLabel26.TabIndex = 53;
			this.linkLabel26.Text = "Domicilio:";
			this.linkLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel26.UseCompatibleTextRendering = true;
			// 
			// TMatern
			// 
			this.TMatern.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TMatern.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TMatern.Location = new System.Drawing.Point(436, 73);
			this.TMatern.MaxLength = 20;
			this.TMatern.Name = "TMatern";
			this.TMatern.Size = new System.Drawing.Size(123, 21);
			this.TMatern.TabIndex = 10;
			this.TMatern.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TName_KeyPress);
			// 
			// TPatern
			// 
			this.TPatern.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TPatern.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TPatern.Location = new System.Drawing.Point(312, 73);
			this.TPatern.MaxLength = 20;
			this.TPatern.Name = "TPatern";
			this.TPatern.Size = new System.Drawing.Size(120, 21);
			this.TPatern.TabIndex = 9;
			this.TPatern.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TName_KeyPress);
			// 
			// linkLabel6
			// 
			this.linkLabel6.AutoSize = true;
			this.linkLabel6.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel6.Location = new System.Drawing.Point(97, 333);
			this.linkLabel6.Name = "linkLabel6";
			this.linkLabel6.Size = new System.Drawing.Size(73, 18);
			this.linkLabel6.TabIndex = 48;
			this.linkLabel6.Text = "Confirmación:";
			this.linkLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel6.UseCompatibleTextRendering = true;
			// 
			// TRevocateConfirmation
			// 
			this.TRevocateConfirmation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TRevocateConfirmation.Location = new System.Drawing.Point(176, 331);
			this.TRevocateConfirmation.Name = "TRevocateConfirmation";
			this.TRevocateConfirmation.PasswordChar = '*';
			this.TRevocateConfirmation.Size = new System.Drawing.Size(329, 21);
			this.TRevocateConfirmation.TabIndex = 24;
			// 
			// linkLabel5
			// 
			this.linkLabel5.AutoSize = true;
			this.linkLabel5.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel5.Location = new System.Drawing.Point(135, 308);
			this.linkLabel5.Name = "linkLabel5";
			this.linkLabel5.Size = new System.Drawing.Size(35, 18);
			this.linkLabel5.TabIndex = 47;
			this.linkLabel5.Text = "Frase:";
			this.linkLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel5.UseCompatibleTextRendering = true;
			// 
			// TRevocateSecret
			// 
			this.TRevocateSecret.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TRevocateSecret.Location = new System.Drawing.Point(176, 307);
			this.TRevocateSecret.Name = "TRevocateSecret";
			this.TRevocateSecret.PasswordChar = '*';
			this.TRevocateSecret.Size = new System.Drawing.Size(329, 21);
			this.TRevocateSecret.TabIndex = 23;
			// 
			// linkLabel16
			// 
			this.linkLabel16.AutoSize = true;
			this.linkLabel16.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel16.LinkArea = new System.Windows.Forms.LinkArea(500, 0);
			this.linkLabel16.Location = new System.Drawing.Point(105, 287);
			this.linkLabel16.Name = "linkLabel16";
			this.linkLabel16.Size = new System.Drawing.Size(107, 16);
			this.linkLabel16.TabIndex = 44;
			this.linkLabel16.Text = "Frase de revocación";
			this.linkLabel16.UseCompatibleTextRendering = true;
			// 
			// TMunicipioDomicilio
			// 
			this.TMunicipioDomicilio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TMunicipioDomicilio.FormattingEnabled = true;
			this.TMunicipioDomicilio.Items.AddRange(new object[] {
            "ABASOLO",
            "ALDAMA",
            "ALTAMIRA",
            "ANTIGUO MORELOS",
            "BURGOS",
            "BUSTAMANTE",
            "CAMARGO",
            "CRUILLAS",
            "GÓMEZ FARÍAS",
            "GONZÁLEZ",
            "GUEMEZ",
            "GUERRERO",
            "GUSTAVO DÍAZ ORDAZ",
            "HIDALGO",
            "JAUMAVE",
            "JIMÉNEZ",
            "LLERA",
            "MADERO",
            "MAINERO",
            "MANTE",
            "MATAMOROS",
            "MÉNDEZ",
            "MIER",
            "MIGUEL ALEMÁN",
            "MIQUIHUANA",
            "NUEVO LAREDO",
            "NUEVO MORELOS",
            "OCAMPO",
            "PADILLA",
            "PALMILLAS",
            "REYNOSA",
            "RÍO BRAVO",
            "SAN CARLOS",
            "SAN FERNANDO",
            "SAN NICOLÁS",
            "SOTO LA MARINA",
            "TAMPICO",
            "TULA",
            "VALLE HERMOSO",
            "VICTORIA",
            "VILLA DE CASAS",
            "VILLAGRÁN",
            "XICOTÉNCATL"});
			this.TMunicipioDomicilio.Location = new System.Drawing.Point(427, 163);
			this.TMunicipioDomicilio.Name = "TMunicipioDomicilio";
			this.TMunicipioDomicilio.Size = new System.Drawing.Size(267, 21);
			this.TMunicipioDomicilio.TabIndex = 18;
			this.TMunicipioDomicilio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TMunicipioLaboral_KeyPress);
			this.TMunicipioDomicilio.Leave += new System.EventHandler(this.TMunicipioLaboral_Leave);
			// 
			// TMunicipioLaboral
			// 
			this.TMunicipioLaboral.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.TMunicipioLaboral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TMunicipioLaboral.FormattingEnabled = true;
			this.TMunicipioLaboral.Items.AddRange(new object[] {
            "ABASOLO",
            "ALDAMA",
            "ALTAMIRA",
            "ANTIGUO MORELOS",
            "BURGOS",
            "BUSTAMANTE",
            "CAMARGO",
            "CRUILLAS",
            "GÓMEZ FARÍAS",
            "GONZÁLEZ",
            "GUEMEZ",
            "GUERRERO",
            "GUSTAVO DÍAZ ORDAZ",
            "HIDALGO",
            "JAUMAVE",
            "JIMÉNEZ",
            "LLERA",
            "MADERO",
            "MAINERO",
            "MANTE",
            "MATAMOROS",
            "MÉNDEZ",
            "MIER",
            "MIGUEL ALEMÁN",
            "MIQUIHUANA",
            "NUEVO LAREDO",
            "NUEVO MORELOS",
            "OCAMPO",
            "PADILLA",
            "PALMILLAS",
            "REYNOSA",
            "RÍO BRAVO",
            "SAN CARLOS",
            "SAN FERNANDO",
            "SAN NICOLÁS",
            "SOTO LA MARINA",
            "TAMPICO",
            "TULA",
            "VALLE HERMOSO",
            "VICTORIA",
            "VILLA DE CASAS",
            "VILLAGRÁN",
            "XICOTÉNCATL"});
			this.TMunicipioLaboral.Location = new System.Drawing.Point(177, 192);
			this.TMunicipioLaboral.Name = "TMunicipioLaboral";
			this.TMunicipioLaboral.Size = new System.Drawing.Size(214, 21);
			this.TMunicipioLaboral.TabIndex = 19;
			this.TMunicipioLaboral.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TMunicipioLaboral_KeyPress);
			this.TMunicipioLaboral.Leave += new System.EventHandler(this.TMunicipioLaboral_Leave);
			// 
			// TState
			// 
			this.TState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TState.Location = new System.Drawing.Point(449, 193);
			this.TState.Name = "TState";
			this.TState.Size = new System.Drawing.Size(179, 21);
			this.TState.TabIndex = 20;
			this.TState.Text = "TAMAULIPAS";
			this.TState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TState_KeyPress);
			// 
			// linkLabel32
			// 
			this.linkLabel32.AutoSize = true;
			this.linkLabel32.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel32.Location = new System.Drawing.Point(365, 164);
			this.linkLabel32.Name = "linkLabel32";
			this.linkLabel32.Size = new System.Drawing.Size(55, 18);
			this.linkLabel32.TabIndex = 40;
			this.linkLabel32.Text = "Municipio:";
			this.linkLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel32.UseCompatibleTextRendering = true;
			// 
			// linkLabel31
			// 
			this.linkLabel31.AutoSize = true;
			this.linkLabel31.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel31.Location = new System.Drawing.Point(634, 196);
			this.linkLabel31.Name = "linkLabel31";
			this.linkLabel31.Size = new System.Drawing.Size(28, 18);
			this.linkLabel31.TabIndex = 36;
			this.linkLabel31.Text = "País:";
			this.linkLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel31.UseCompatibleTextRendering = true;
			// 
			// linkLabel30
			// 
			this.linkLabel30.AutoSize = true;
			this.linkLabel30.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel30.Location = new System.Drawing.Point(403, 194);
			this.linkLabel30.Name = "linkLabel30";
			this.linkLabel30.Size = new System.Drawing.Size(42, 18);
			this.linkLabel30.TabIndex = 35;
			this.linkLabel30.Text = "Estado:";
			this.linkLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel30.UseCompatibleTextRendering = true;
			// 
			// TCountry
			// 
			this.TCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TCountry.Location = new System.Drawing.Point(666, 194);
			this.TCountry.Name = "TCountry";
			this.TCountry.Size = new System.Drawing.Size(30, 21);
			this.TCountry.TabIndex = 21;
			this.TCountry.Text = "MX";
			this.TCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TCountry_KeyPress);
			// 
			// linkLabel28
			// 
			this.linkLabel28.AutoSize = true;
			this.linkLabel28.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel28.Location = new System.Drawing.Point(72, 193);
			this.linkLabel28.Name = "linkLabel28";
			this.linkLabel28.Size = new System.Drawing.Size(95, 18);
			this.linkLabel28.TabIndex = 32;
			this.linkLabel28.Text = "Municipio Laboral:";
			this.linkLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel28.UseCompatibleTextRendering = true;
			// 
			// linkLabel27
			// 
			this.linkLabel27.AutoSize = true;
			this.linkLabel27.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel27.Location = new System.Drawing.Point(82, 246);
			this.linkLabel27.Name = "linkLabel27";
			this.linkLabel27.Size = new System.Drawing.Size(87, 18);
			this.linkLabel27.TabIndex = 31;
			this.linkLabel27.Text = "Sección Sindical:";
			this.linkLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel27.UseCompatibleTextRendering = true;
			// 
			// TOrganizationUnit
			// 
			this.TOrganizationUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TOrganizationUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TOrganizationUnit.Location = new System.Drawing.Point(176, 244);
			this.TOrganizationUnit.Name = "TOrganizationUnit";
			this.TOrganizationUnit.Size = new System.Drawing.Size(329, 21);
			this.TOrganizationUnit.TabIndex = 22;
			this.TOrganizationUnit.Text = "30";
			this.TOrganizationUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TOrganizationUnit_KeyPress);
			// 
			// TEmail
			// 
			this.TEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.TEmail.Location = new System.Drawing.Point(176, 220);
			this.TEmail.Name = "TEmail";
			this.TEmail.Size = new System.Drawing.Size(329, 21);
			this.TEmail.TabIndex = 21;
			this.TEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEmail_KeyPress);
			// 
			// TCURP
			// 
			this.TCURP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TCURP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TCURP.Location = new System.Drawing.Point(176, 97);
			this.TCURP.MaxLength = 18;
			this.TCURP.Name = "TCURP";
			this.TCURP.Size = new System.Drawing.Size(215, 21);
			this.TCURP.TabIndex = 11;
			this.TCURP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TCURP_KeyPress);
			// 
			// TRFC
			// 
			this.TRFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TRFC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TRFC.Location = new System.Drawing.Point(439, 97);
			this.TRFC.MaxLength = 13;
			this.TRFC.Name = "TRFC";
			this.TRFC.Size = new System.Drawing.Size(120, 21);
			this.TRFC.TabIndex = 12;
			this.TRFC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TRFC_KeyPress);
			// 
			// TName
			// 
			this.TName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TName.Location = new System.Drawing.Point(176, 73);
			this.TName.MaxLength = 25;
			this.TName.Name = "TName";
			this.TName.Size = new System.Drawing.Size(132, 21);
			this.TName.TabIndex = 8;
			this.TName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TName_KeyPress);
			// 
			// linkLabel7
			// 
			this.linkLabel7.AutoSize = true;
			this.linkLabel7.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel7.Location = new System.Drawing.Point(122, 73);
			this.linkLabel7.Name = "linkLabel7";
			this.linkLabel7.Size = new System.Drawing.Size(48, 18);
			this.linkLabel7.TabIndex = 7;
			this.linkLabel7.Text = "Nombre:";
			this.linkLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel7.UseCompatibleTextRendering = true;
			// 
			// TSubTitle
			// 
			this.TSubTitle.AutoSize = true;
			this.TSubTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.TSubTitle.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSubTitle.LinkArea = new System.Windows.Forms.LinkArea(500, 0);
			this.TSubTitle.Location = new System.Drawing.Point(0, 0);
			this.TSubTitle.Name = "TSubTitle";
			this.TSubTitle.Size = new System.Drawing.Size(306, 27);
			this.TSubTitle.TabIndex = 6;
			this.TSubTitle.Text = "Generación de Solicitud de Certificado Digital (paso 2/4)\r\nDatos del solicitante";
			this.TSubTitle.UseCompatibleTextRendering = true;
			// 
			// linkLabel4
			// 
			this.linkLabel4.AutoSize = true;
			this.linkLabel4.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel4.Location = new System.Drawing.Point(68, 219);
			this.linkLabel4.Name = "linkLabel4";
			this.linkLabel4.Size = new System.Drawing.Size(99, 18);
			this.linkLabel4.TabIndex = 5;
			this.linkLabel4.Text = "Correo electrónico:";
			this.linkLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel4.UseCompatibleTextRendering = true;
			// 
			// linkLabel3
			// 
			this.linkLabel3.AutoSize = true;
			this.linkLabel3.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel3.Location = new System.Drawing.Point(136, 98);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.Size = new System.Drawing.Size(36, 18);
			this.linkLabel3.TabIndex = 4;
			this.linkLabel3.Text = "CURP:";
			this.linkLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel3.UseCompatibleTextRendering = true;
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel2.Location = new System.Drawing.Point(406, 98);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(28, 18);
			this.linkLabel2.TabIndex = 0;
			this.linkLabel2.Text = "RFC:";
			this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel2.UseCompatibleTextRendering = true;
			// 
			// TPanelPrivate
			// 
			this.TPanelPrivate.Controls.Add(this.panel10);
			this.TPanelPrivate.Controls.Add(this.linkLabel9);
			this.TPanelPrivate.Controls.Add(this.linkLabel10);
			this.TPanelPrivate.Controls.Add(this.TPrivateConfirmation);
			this.TPanelPrivate.Controls.Add(this.TPrivateSecret);
			this.TPanelPrivate.Controls.Add(this.linkLabel11);
			this.TPanelPrivate.Controls.Add(this.linkLabel1);
			this.TPanelPrivate.Dock = System.Windows.Forms.DockStyle.Left;
			this.TPanelPrivate.Location = new System.Drawing.Point(60, 226);
			this.TPanelPrivate.Name = "TPanelPrivate";
			this.TPanelPrivate.Size = new System.Drawing.Size(41, 397);
			this.TPanelPrivate.TabIndex = 25;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.BPanelPrivateOk);
			this.panel10.Controls.Add(this.BPanelPrivateCancel);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel10.Location = new System.Drawing.Point(0, 359);
			this.panel10.Name = "panel10";
			this.panel10.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel10.Size = new System.Drawing.Size(41, 38);
			this.panel10.TabIndex = 60;
			// 
			// BPanelPrivateOk
			// 
			this.BPanelPrivateOk.BackColor = System.Drawing.Color.LightGray;
			this.BPanelPrivateOk.Dock = System.Windows.Forms.DockStyle.Right;
			this.BPanelPrivateOk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BPanelPrivateOk.LinkColor = System.Drawing.Color.Black;
			this.BPanelPrivateOk.Location = new System.Drawing.Point(-129, 5);
			this.BPanelPrivateOk.Name = "BPanelPrivateOk";
			this.BPanelPrivateOk.Size = new System.Drawing.Size(85, 28);
			this.BPanelPrivateOk.TabIndex = 51;
			this.BPanelPrivateOk.TabStop = true;
			this.BPanelPrivateOk.Text = "Generar";
			this.BPanelPrivateOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BPanelPrivateOk.UseCompatibleTextRendering = true;
			this.BPanelPrivateOk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BPanelPrivateOk_LinkClicked);
			// 
			// BPanelPrivateCancel
			// 
			this.BPanelPrivateCancel.BackColor = System.Drawing.Color.LightGray;
			this.BPanelPrivateCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.BPanelPrivateCancel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BPanelPrivateCancel.LinkColor = System.Drawing.Color.Black;
			this.BPanelPrivateCancel.Location = new System.Drawing.Point(-44, 5);
			this.BPanelPrivateCancel.Name = "BPanelPrivateCancel";
			this.BPanelPrivateCancel.Size = new System.Drawing.Size(85, 28);
			this.BPanelPrivateCancel.TabIndex = 52;
			this.BPanelPrivateCancel.TabStop = true;
			this.BPanelPrivateCancel.Text = "Regresar";
			this.BPanelPrivateCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BPanelPrivateCancel.UseCompatibleTextRendering = true;
			this.BPanelPrivateCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BPanelPrivateCancel_LinkClicked);
			// 
			// linkLabel9
			// 
			this.linkLabel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel9.LinkArea = new System.Windows.Forms.LinkArea(318, 0);
			this.linkLabel9.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkLabel9.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.linkLabel9.Location = new System.Drawing.Point(0, 27);
			this.linkLabel9.Name = "linkLabel9";
			this.linkLabel9.Size = new System.Drawing.Size(41, 234);
			this.linkLabel9.TabIndex = 20;
			this.linkLabel9.Text = resources.GetString("linkLabel9.Text");
			this.linkLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel9.UseCompatibleTextRendering = true;
			// 
			// linkLabel10
			// 
			this.linkLabel10.AutoSize = true;
			this.linkLabel10.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel10.Location = new System.Drawing.Point(37, 329);
			this.linkLabel10.Name = "linkLabel10";
			this.linkLabel10.Size = new System.Drawing.Size(73, 18);
			this.linkLabel10.TabIndex = 18;
			this.linkLabel10.Text = "Confirmación:";
			this.linkLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel10.UseCompatibleTextRendering = true;
			// 
			// TPrivateConfirmation
			// 
			this.TPrivateConfirmation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TPrivateConfirmation.Location = new System.Drawing.Point(118, 325);
			this.TPrivateConfirmation.Name = "TPrivateConfirmation";
			this.TPrivateConfirmation.PasswordChar = '*';
			this.TPrivateConfirmation.Size = new System.Drawing.Size(341, 21);
			this.TPrivateConfirmation.TabIndex = 17;
			// 
			// TPrivateSecret
			// 
			this.TPrivateSecret.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TPrivateSecret.Location = new System.Drawing.Point(118, 301);
			this.TPrivateSecret.Name = "TPrivateSecret";
			this.TPrivateSecret.PasswordChar = '*';
			this.TPrivateSecret.Size = new System.Drawing.Size(341, 21);
			this.TPrivateSecret.TabIndex = 16;
			// 
			// linkLabel11
			// 
			this.linkLabel11.AutoSize = true;
			this.linkLabel11.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel11.Location = new System.Drawing.Point(76, 301);
			this.linkLabel11.Name = "linkLabel11";
			this.linkLabel11.Size = new System.Drawing.Size(35, 18);
			this.linkLabel11.TabIndex = 15;
			this.linkLabel11.Text = "Frase:";
			this.linkLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel11.UseCompatibleTextRendering = true;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel1.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel1.LinkArea = new System.Windows.Forms.LinkArea(109, 0);
			this.linkLabel1.Location = new System.Drawing.Point(0, 0);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(306, 27);
			this.linkLabel1.TabIndex = 1;
			this.linkLabel1.Text = "Generación de Solicitud de Certificado Digital (paso 3/4)\r\nAsignación de frase de" +
				" seguridad para llave privada";
			this.linkLabel1.UseCompatibleTextRendering = true;
			// 
			// TPanelEnd
			// 
			this.TPanelEnd.Controls.Add(this.panel9);
			this.TPanelEnd.Controls.Add(this.TPanelEndInfo);
			this.TPanelEnd.Controls.Add(this.linkLabel12);
			this.TPanelEnd.Dock = System.Windows.Forms.DockStyle.Left;
			this.TPanelEnd.Location = new System.Drawing.Point(101, 226);
			this.TPanelEnd.Name = "TPanelEnd";
			this.TPanelEnd.Size = new System.Drawing.Size(65, 397);
			this.TPanelEnd.TabIndex = 26;
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.BPanelEndOk);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel9.Location = new System.Drawing.Point(0, 359);
			this.panel9.Name = "panel9";
			this.panel9.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel9.Size = new System.Drawing.Size(65, 38);
			this.panel9.TabIndex = 60;
			// 
			// BPanelEndOk
			// 
			this.BPanelEndOk.BackColor = System.Drawing.Color.LightGray;
			this.BPanelEndOk.Dock = System.Windows.Forms.DockStyle.Right;
			this.BPanelEndOk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BPanelEndOk.LinkColor = System.Drawing.Color.Black;
			this.BPanelEndOk.Location = new System.Drawing.Point(-20, 5);
			this.BPanelEndOk.Name = "BPanelEndOk";
			this.BPanelEndOk.Size = new System.Drawing.Size(85, 28);
			this.BPanelEndOk.TabIndex = 52;
			this.BPanelEndOk.TabStop = true;
			this.BPanelEndOk.Text = "Aceptar";
			this.BPanelEndOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BPanelEndOk.UseCompatibleTextRendering = true;
			this.BPanelEndOk.Click += new System.EventHandler(this.FMain_Load);
			// 
			// TPanelEndInfo
			// 
			this.TPanelEndInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TPanelEndInfo.LinkArea = new System.Windows.Forms.LinkArea(623, 0);
			this.TPanelEndInfo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.TPanelEndInfo.Location = new System.Drawing.Point(0, 27);
			this.TPanelEndInfo.Name = "TPanelEndInfo";
			this.TPanelEndInfo.Size = new System.Drawing.Size(65, 370);
			this.TPanelEndInfo.TabIndex = 1;
			this.TPanelEndInfo.Text = resources.GetString("TPanelEndInfo.Text");
			this.TPanelEndInfo.UseCompatibleTextRendering = true;
			// 
			// linkLabel12
			// 
			this.linkLabel12.AutoSize = true;
			this.linkLabel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel12.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel12.LinkArea = new System.Windows.Forms.LinkArea(54, 0);
			this.linkLabel12.Location = new System.Drawing.Point(0, 0);
			this.linkLabel12.Name = "linkLabel12";
			this.linkLabel12.Size = new System.Drawing.Size(306, 27);
			this.linkLabel12.TabIndex = 0;
			this.linkLabel12.Text = "Generación de Solicitud de Certificado Digital (paso 4/4)\r\nGeneración de solicitu" +
				"d satisfactoria";
			this.linkLabel12.UseCompatibleTextRendering = true;
			// 
			// TPanelPkcs121
			// 
			this.TPanelPkcs121.Controls.Add(this.panel3);
			this.TPanelPkcs121.Controls.Add(this.linkLabel17);
			this.TPanelPkcs121.Controls.Add(this.TPanelPkcs121PrivateSelect);
			this.TPanelPkcs121.Controls.Add(this.TPanelPkcs121Private);
			this.TPanelPkcs121.Controls.Add(this.TPanelPkcs121Select);
			this.TPanelPkcs121.Controls.Add(this.TPanelPkcs121Certificate);
			this.TPanelPkcs121.Controls.Add(this.linkLabel23);
			this.TPanelPkcs121.Controls.Add(this.linkLabel18);
			this.TPanelPkcs121.Controls.Add(this.linkLabel19);
			this.TPanelPkcs121.Dock = System.Windows.Forms.DockStyle.Left;
			this.TPanelPkcs121.Location = new System.Drawing.Point(166, 226);
			this.TPanelPkcs121.Name = "TPanelPkcs121";
			this.TPanelPkcs121.Size = new System.Drawing.Size(62, 397);
			this.TPanelPkcs121.TabIndex = 27;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.BPanelPkcs12Ok);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 359);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel3.Size = new System.Drawing.Size(62, 38);
			this.panel3.TabIndex = 60;
			// 
			// BPanelPkcs12Ok
			// 
			this.BPanelPkcs12Ok.BackColor = System.Drawing.Color.LightGray;
			this.BPanelPkcs12Ok.Dock = System.Windows.Forms.DockStyle.Right;
			this.BPanelPkcs12Ok.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BPanelPkcs12Ok.LinkColor = System.Drawing.Color.Black;
			this.BPanelPkcs12Ok.Location = new System.Drawing.Point(-23, 5);
			this.BPanelPkcs12Ok.Name = "BPanelPkcs12Ok";
			this.BPanelPkcs12Ok.Size = new System.Drawing.Size(85, 28);
			this.BPanelPkcs12Ok.TabIndex = 53;
			this.BPanelPkcs12Ok.TabStop = true;
			this.BPanelPkcs12Ok.Text = "Validar";
			this.BPanelPkcs12Ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BPanelPkcs12Ok.UseCompatibleTextRendering = true;
			this.BPanelPkcs12Ok.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BPanelPkcs12Ok_LinkClicked);
			// 
			// linkLabel17
			// 
			this.linkLabel17.AutoSize = true;
			this.linkLabel17.LinkArea = new System.Windows.Forms.LinkArea(288, 0);
			this.linkLabel17.Location = new System.Drawing.Point(21, 317);
			this.linkLabel17.Name = "linkLabel17";
			this.linkLabel17.Size = new System.Drawing.Size(74, 18);
			this.linkLabel17.TabIndex = 14;
			this.linkLabel17.Text = "Llave privada:";
			this.linkLabel17.UseCompatibleTextRendering = true;
			// 
			// TPanelPkcs121PrivateSelect
			// 
			this.TPanelPkcs121PrivateSelect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TPanelPkcs121PrivateSelect.Image = ((System.Drawing.Image)(resources.GetObject("TPanelPkcs121PrivateSelect.Image")));
			this.TPanelPkcs121PrivateSelect.Location = new System.Drawing.Point(491, 316);
			this.TPanelPkcs121PrivateSelect.Name = "TPanelPkcs121PrivateSelect";
			this.TPanelPkcs121PrivateSelect.Size = new System.Drawing.Size(16, 16);
			this.TPanelPkcs121PrivateSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.TPanelPkcs121PrivateSelect.TabIndex = 13;
			this.TPanelPkcs121PrivateSelect.TabStop = false;
			this.TPanelPkcs121PrivateSelect.Click += new System.EventHandler(this.TPanelPkcs121PrivateSelect_Click);
			// 
			// TPanelPkcs121Private
			// 
			this.TPanelPkcs121Private.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TPanelPkcs121Private.Location = new System.Drawing.Point(99, 314);
			this.TPanelPkcs121Private.Name = "TPanelPkcs121Private";
			this.TPanelPkcs121Private.Size = new System.Drawing.Size(410, 21);
			this.TPanelPkcs121Private.TabIndex = 12;
			// 
			// TPanelPkcs121Select
			// 
			this.TPanelPkcs121Select.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TPanelPkcs121Select.Image = ((System.Drawing.Image)(resources.GetObject("TPanelPkcs121Select.Image")));
			this.TPanelPkcs121Select.Location = new System.Drawing.Point(491, 293);
			this.TPanelPkcs121Select.Name = "TPanelPkcs121Select";
			this.TPanelPkcs121Select.Size = new System.Drawing.Size(16, 16);
			this.TPanelPkcs121Select.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.TPanelPkcs121Select.TabIndex = 10;
			this.TPanelPkcs121Select.TabStop = false;
			this.TPanelPkcs121Select.Click += new System.EventHandler(this.TPanelPkcs121Select_Click);
			// 
			// TPanelPkcs121Certificate
			// 
			this.TPanelPkcs121Certificate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TPanelPkcs121Certificate.Location = new System.Drawing.Point(99, 291);
			this.TPanelPkcs121Certificate.Name = "TPanelPkcs121Certificate";
			this.TPanelPkcs121Certificate.Size = new System.Drawing.Size(410, 21);
			this.TPanelPkcs121Certificate.TabIndex = 9;
			// 
			// linkLabel23
			// 
			this.linkLabel23.AutoSize = true;
			this.linkLabel23.LinkArea = new System.Windows.Forms.LinkArea(288, 0);
			this.linkLabel23.Location = new System.Drawing.Point(34, 294);
			this.linkLabel23.Name = "linkLabel23";
			this.linkLabel23.Size = new System.Drawing.Size(61, 18);
			this.linkLabel23.TabIndex = 8;
			this.linkLabel23.Text = "Certificado:";
			this.linkLabel23.UseCompatibleTextRendering = true;
			// 
			// linkLabel18
			// 
			this.linkLabel18.LinkArea = new System.Windows.Forms.LinkArea(152, 0);
			this.linkLabel18.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.linkLabel18.Location = new System.Drawing.Point(19, 52);
			this.linkLabel18.Name = "linkLabel18";
			this.linkLabel18.Size = new System.Drawing.Size(490, 216);
			this.linkLabel18.TabIndex = 1;
			this.linkLabel18.Text = resources.GetString("linkLabel18.Text");
			this.linkLabel18.UseCompatibleTextRendering = true;
			// 
			// linkLabel19
			// 
			this.linkLabel19.AutoSize = true;
			this.linkLabel19.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel19.LinkArea = new System.Windows.Forms.LinkArea(82, 0);
			this.linkLabel19.Location = new System.Drawing.Point(21, 19);
			this.linkLabel19.Name = "linkLabel19";
			this.linkLabel19.Size = new System.Drawing.Size(293, 27);
			this.linkLabel19.TabIndex = 0;
			this.linkLabel19.Text = "Verificación y creación de archivo de firma electrónica\r\navanzada (PKCS12) (1 / " +
				"2)";
			this.linkLabel19.UseCompatibleTextRendering = true;
			// 
			// TPanelPkcs122
			// 
			this.TPanelPkcs122.Controls.Add(this.panel12);
			this.TPanelPkcs122.Controls.Add(this.TPanelPkcs122Secret);
			this.TPanelPkcs122.Controls.Add(this.linkLabel29);
			this.TPanelPkcs122.Controls.Add(this.TPanelPkcs122Title);
			this.TPanelPkcs122.Dock = System.Windows.Forms.DockStyle.Left;
			this.TPanelPkcs122.Location = new System.Drawing.Point(228, 226);
			this.TPanelPkcs122.Name = "TPanelPkcs122";
			this.TPanelPkcs122.Size = new System.Drawing.Size(64, 397);
			this.TPanelPkcs122.TabIndex = 28;
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.BPkcs122Ok);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel12.Location = new System.Drawing.Point(0, 359);
			this.panel12.Name = "panel12";
			this.panel12.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel12.Size = new System.Drawing.Size(64, 38);
			this.panel12.TabIndex = 60;
			// 
			// BPkcs122Ok
			// 
			this.BPkcs122Ok.BackColor = System.Drawing.Color.LightGray;
			this.BPkcs122Ok.Dock = System.Windows.Forms.DockStyle.Right;
			this.BPkcs122Ok.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BPkcs122Ok.LinkColor = System.Drawing.Color.Black;
			this.BPkcs122Ok.Location = new System.Drawing.Point(-21, 5);
			this.BPkcs122Ok.Name = "BPkcs122Ok";
			this.BPkcs122Ok.Size = new System.Drawing.Size(85, 28);
			this.BPkcs122Ok.TabIndex = 54;
			this.BPkcs122Ok.TabStop = true;
			this.BPkcs122Ok.Text = "Copiar";
			this.BPkcs122Ok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BPkcs122Ok.UseCompatibleTextRendering = true;
			this.BPkcs122Ok.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BPkcs122Ok_LinkClicked);
			// 
			// TPanelPkcs122Secret
			// 
			this.TPanelPkcs122Secret.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TPanelPkcs122Secret.Location = new System.Drawing.Point(88, 191);
			this.TPanelPkcs122Secret.Name = "TPanelPkcs122Secret";
			this.TPanelPkcs122Secret.PasswordChar = '*';
			this.TPanelPkcs122Secret.Size = new System.Drawing.Size(313, 21);
			this.TPanelPkcs122Secret.TabIndex = 9;
			// 
			// linkLabel29
			// 
			this.linkLabel29.AutoSize = true;
			this.linkLabel29.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel29.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel29.LinkArea = new System.Windows.Forms.LinkArea(82, 0);
			this.linkLabel29.Location = new System.Drawing.Point(0, 0);
			this.linkLabel29.Name = "linkLabel29";
			this.linkLabel29.Size = new System.Drawing.Size(293, 27);
			this.linkLabel29.TabIndex = 0;
			this.linkLabel29.Text = "Verificación y creación de archivo de firma electrónica\r\navanzada (PKCS12) (2 / " +
				"2)";
			this.linkLabel29.UseCompatibleTextRendering = true;
			// 
			// TPanelPkcs122Title
			// 
			this.TPanelPkcs122Title.LinkArea = new System.Windows.Forms.LinkArea(572, 0);
			this.TPanelPkcs122Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.TPanelPkcs122Title.Location = new System.Drawing.Point(19, 52);
			this.TPanelPkcs122Title.Name = "TPanelPkcs122Title";
			this.TPanelPkcs122Title.Size = new System.Drawing.Size(490, 277);
			this.TPanelPkcs122Title.TabIndex = 1;
			this.TPanelPkcs122Title.Text = resources.GetString("TPanelPkcs122Title.Text");
			this.TPanelPkcs122Title.UseCompatibleTextRendering = true;
			// 
			// TPanelMenu
			// 
			this.TPanelMenu.Controls.Add(this.linkLabel33);
			this.TPanelMenu.Controls.Add(this.linkLabel24);
			this.TPanelMenu.Controls.Add(this.linkLabel22);
			this.TPanelMenu.Controls.Add(this.linkLabel21);
			this.TPanelMenu.Dock = System.Windows.Forms.DockStyle.Left;
			this.TPanelMenu.Location = new System.Drawing.Point(292, 226);
			this.TPanelMenu.Name = "TPanelMenu";
			this.TPanelMenu.Size = new System.Drawing.Size(12, 397);
			this.TPanelMenu.TabIndex = 29;
			// 
			// linkLabel33
			// 
			this.linkLabel33.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel33.Image")));
			this.linkLabel33.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.linkLabel33.LinkArea = new System.Windows.Forms.LinkArea(8, 47);
			this.linkLabel33.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabel33.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.linkLabel33.Location = new System.Drawing.Point(66, 211);
			this.linkLabel33.Name = "linkLabel33";
			this.linkLabel33.Size = new System.Drawing.Size(395, 58);
			this.linkLabel33.TabIndex = 4;
			this.linkLabel33.TabStop = true;
			this.linkLabel33.Text = "        Renovación de Solicitud de Certificado Digital.\r\n        Esta opción " +
				" le permitirá renovar su certificado digital. Debe poseer una conexión a Interne" +
				"t para realizar la actualización";
			this.linkLabel33.UseCompatibleTextRendering = true;
			this.linkLabel33.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BRenovation_LinkClicked);
			// 
			// linkLabel24
			// 
			this.linkLabel24.AutoSize = true;
			this.linkLabel24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel24.LinkArea = new System.Windows.Forms.LinkArea(53, 0);
			this.linkLabel24.Location = new System.Drawing.Point(30, 28);
			this.linkLabel24.Name = "linkLabel24";
			this.linkLabel24.Size = new System.Drawing.Size(317, 21);
			this.linkLabel24.TabIndex = 3;
			this.linkLabel24.Text = "En esta aplicación encontrará las siguientes opciones";
			this.linkLabel24.UseCompatibleTextRendering = true;
			// 
			// linkLabel22
			// 
			this.linkLabel22.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel22.Image")));
			this.linkLabel22.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.linkLabel22.LinkArea = new System.Windows.Forms.LinkArea(8, 65);
			this.linkLabel22.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabel22.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.linkLabel22.Location = new System.Drawing.Point(67, 134);
			this.linkLabel22.Name = "linkLabel22";
			this.linkLabel22.Size = new System.Drawing.Size(398, 51);
			this.linkLabel22.TabIndex = 2;
			this.linkLabel22.TabStop = true;
			this.linkLabel22.Text = "        Verificación y Creación de Archivo de Firma Electrónica Avanzada.\r" +
				"\n        Esta opción completa el proceso de generación de su archivo para" +
				" la aplicación de firma electrónica.";
			this.linkLabel22.UseCompatibleTextRendering = true;
			this.linkLabel22.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BCreatePkcs12_LinkClicked);
			// 
			// linkLabel21
			// 
			this.linkLabel21.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel21.Image")));
			this.linkLabel21.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.linkLabel21.LinkArea = new System.Windows.Forms.LinkArea(8, 48);
			this.linkLabel21.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabel21.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.linkLabel21.Location = new System.Drawing.Point(67, 71);
			this.linkLabel21.Name = "linkLabel21";
			this.linkLabel21.Size = new System.Drawing.Size(395, 58);
			this.linkLabel21.TabIndex = 1;
			this.linkLabel21.TabStop = true;
			this.linkLabel21.Text = resources.GetString("linkLabel21.Text");
			this.linkLabel21.UseCompatibleTextRendering = true;
			this.linkLabel21.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BGeneratePkcs10_LinkClicked);
			// 
			// TPanelAbout
			// 
			this.TPanelAbout.Controls.Add(this.label3);
			this.TPanelAbout.Controls.Add(this.linkLabel25);
			this.TPanelAbout.Dock = System.Windows.Forms.DockStyle.Left;
			this.TPanelAbout.Location = new System.Drawing.Point(304, 226);
			this.TPanelAbout.Name = "TPanelAbout";
			this.TPanelAbout.Size = new System.Drawing.Size(213, 397);
			this.TPanelAbout.TabIndex = 30;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(26, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(320, 18);
			this.label3.TabIndex = 4;
			this.label3.Text = "Generador de Solicitudes para Certificado Digital ";
			// 
			// linkLabel25
			// 
			this.linkLabel25.AutoSize = true;
			this.linkLabel25.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.linkLabel25.LinkArea = new System.Windows.Forms.LinkArea(460, 0);
			this.linkLabel25.Location = new System.Drawing.Point(29, 64);
			this.linkLabel25.Name = "linkLabel25";
			this.linkLabel25.Size = new System.Drawing.Size(286, 217);
			this.linkLabel25.TabIndex = 3;
			this.linkLabel25.Text = resources.GetString("linkLabel25.Text");
			this.linkLabel25.UseCompatibleTextRendering = true;
			// 
			// TRenovationInformation
			// 
			this.TRenovationInformation.Controls.Add(this.richTextBox2);
			this.TRenovationInformation.Controls.Add(this.label7);
			this.TRenovationInformation.Controls.Add(this.panel8);
			this.TRenovationInformation.Controls.Add(this.linkLabel35);
			this.TRenovationInformation.Controls.Add(this.linkLabel36);
			this.TRenovationInformation.Dock = System.Windows.Forms.DockStyle.Left;
			this.TRenovationInformation.Location = new System.Drawing.Point(517, 226);
			this.TRenovationInformation.Name = "TRenovationInformation";
			this.TRenovationInformation.Size = new System.Drawing.Size(62, 397);
			this.TRenovationInformation.TabIndex = 31;
			// 
			// richTextBox2
			// 
			this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox2.Location = new System.Drawing.Point(0, 59);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.Size = new System.Drawing.Size(62, 300);
			this.richTextBox2.TabIndex = 6;
			this.richTextBox2.Text = "";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Black;
			this.label7.Dock = System.Windows.Forms.DockStyle.Top;
			this.label7.Location = new System.Drawing.Point(0, 58);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(62, 1);
			this.label7.TabIndex = 61;
			this.label7.Text = "label7";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.BRenovationLoadData);
			this.panel8.Controls.Add(this.linkLabel8);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel8.Location = new System.Drawing.Point(0, 359);
			this.panel8.Name = "panel8";
			this.panel8.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel8.Size = new System.Drawing.Size(62, 38);
			this.panel8.TabIndex = 60;
			// 
			// BRenovationLoadData
			// 
			this.BRenovationLoadData.BackColor = System.Drawing.Color.LightGray;
			this.BRenovationLoadData.Dock = System.Windows.Forms.DockStyle.Right;
			this.BRenovationLoadData.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BRenovationLoadData.LinkColor = System.Drawing.Color.Black;
			this.BRenovationLoadData.Location = new System.Drawing.Point(-108, 5);
			this.BRenovationLoadData.Name = "BRenovationLoadData";
			this.BRenovationLoadData.Size = new System.Drawing.Size(85, 28);
			this.BRenovationLoadData.TabIndex = 56;
			this.BRenovationLoadData.TabStop = true;
			this.BRenovationLoadData.Text = "Aceptar";
			this.BRenovationLoadData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BRenovationLoadData.UseCompatibleTextRendering = true;
			this.BRenovationLoadData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BRenovationLoadData_LinkClicked);
			// 
			// linkLabel8
			// 
			this.linkLabel8.BackColor = System.Drawing.Color.LightGray;
			this.linkLabel8.Dock = System.Windows.Forms.DockStyle.Right;
			this.linkLabel8.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabel8.LinkColor = System.Drawing.Color.Black;
			this.linkLabel8.Location = new System.Drawing.Point(-23, 5);
			this.linkLabel8.Name = "linkLabel8";
			this.linkLabel8.Size = new System.Drawing.Size(85, 28);
			this.linkLabel8.TabIndex = 55;
			this.linkLabel8.TabStop = true;
			this.linkLabel8.Text = "Cancelar";
			this.linkLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabel8.UseCompatibleTextRendering = true;
			this.linkLabel8.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BPanelLogoCancel_LinkClicked);
			// 
			// linkLabel35
			// 
			this.linkLabel35.AutoSize = true;
			this.linkLabel35.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel35.LinkArea = new System.Windows.Forms.LinkArea(206, 21);
			this.linkLabel35.Location = new System.Drawing.Point(0, 27);
			this.linkLabel35.Name = "linkLabel35";
			this.linkLabel35.Size = new System.Drawing.Size(490, 31);
			this.linkLabel35.TabIndex = 1;
			this.linkLabel35.Text = "Al iniciar con su proceso de solicitud de certificado digital se asume que está d" +
				"e acuerdo con los\r\ntérminos y condiciones descritos en el Acuerdo de Suscriptor"+
				"";
			this.linkLabel35.UseCompatibleTextRendering = true;
			// 
			// linkLabel36
			// 
			this.linkLabel36.AutoSize = true;
			this.linkLabel36.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel36.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel36.LinkArea = new System.Windows.Forms.LinkArea(82, 0);
			this.linkLabel36.Location = new System.Drawing.Point(0, 0);
			this.linkLabel36.Name = "linkLabel36";
			this.linkLabel36.Size = new System.Drawing.Size(308, 27);
			this.linkLabel36.TabIndex = 0;
			this.linkLabel36.Text = "Renovación de Solicitud de Certificado Digital (paso 1/4)\r\nAcuerdo del solicitant" +
				"e";
			this.linkLabel36.UseCompatibleTextRendering = true;
			// 
			// TRenovationLoadData
			// 
			this.TRenovationLoadData.Controls.Add(this.panel7);
			this.TRenovationLoadData.Controls.Add(this.BRenovationSelect);
			this.TRenovationLoadData.Controls.Add(this.TRenovationPassword);
			this.TRenovationLoadData.Controls.Add(this.label2);
			this.TRenovationLoadData.Controls.Add(this.linkLabel37);
			this.TRenovationLoadData.Controls.Add(this.linkLabel38);
			this.TRenovationLoadData.Controls.Add(this.TRenovationPfx);
			this.TRenovationLoadData.Controls.Add(this.label1);
			this.TRenovationLoadData.Dock = System.Windows.Forms.DockStyle.Left;
			this.TRenovationLoadData.Location = new System.Drawing.Point(579, 226);
			this.TRenovationLoadData.Name = "TRenovationLoadData";
			this.TRenovationLoadData.Size = new System.Drawing.Size(62, 397);
			this.TRenovationLoadData.TabIndex = 32;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.BRevocationAnalize);
			this.panel7.Controls.Add(this.BRevocationAgree);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(0, 359);
			this.panel7.Name = "panel7";
			this.panel7.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel7.Size = new System.Drawing.Size(62, 38);
			this.panel7.TabIndex = 59;
			// 
			// BRevocationAnalize
			// 
			this.BRevocationAnalize.BackColor = System.Drawing.Color.LightGray;
			this.BRevocationAnalize.Dock = System.Windows.Forms.DockStyle.Right;
			this.BRevocationAnalize.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BRevocationAnalize.LinkColor = System.Drawing.Color.Black;
			this.BRevocationAnalize.Location = new System.Drawing.Point(-108, 5);
			this.BRevocationAnalize.Name = "BRevocationAnalize";
			this.BRevocationAnalize.Size = new System.Drawing.Size(85, 28);
			this.BRevocationAnalize.TabIndex = 58;
			this.BRevocationAnalize.TabStop = true;
			this.BRevocationAnalize.Text = "Analizar";
			this.BRevocationAnalize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BRevocationAnalize.UseCompatibleTextRendering = true;
			this.BRevocationAnalize.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BRevocationAnalize_LinkClicked);
			// 
			// BRevocationAgree
			// 
			this.BRevocationAgree.BackColor = System.Drawing.Color.LightGray;
			this.BRevocationAgree.Dock = System.Windows.Forms.DockStyle.Right;
			this.BRevocationAgree.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BRevocationAgree.LinkColor = System.Drawing.Color.Black;
			this.BRevocationAgree.Location = new System.Drawing.Point(-23, 5);
			this.BRevocationAgree.Name = "BRevocationAgree";
			this.BRevocationAgree.Size = new System.Drawing.Size(85, 28);
			this.BRevocationAgree.TabIndex = 57;
			this.BRevocationAgree.TabStop = true;
			this.BRevocationAgree.Text = "Regresar";
			this.BRevocationAgree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BRevocationAgree.UseCompatibleTextRendering = true;
			this.BRevocationAgree.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BRevocationAgree_LinkClicked);
			// 
			// BRenovationSelect
			// 
			this.BRenovationSelect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BRenovationSelect.Image = ((System.Drawing.Image)(resources.GetObject("BRenovationSelect.Image")));
			this.BRenovationSelect.Location = new System.Drawing.Point(467, 166);
			this.BRenovationSelect.Name = "BRenovationSelect";
			this.BRenovationSelect.Size = new System.Drawing.Size(16, 16);
			this.BRenovationSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.BRenovationSelect.TabIndex = 7;
			this.BRenovationSelect.TabStop = false;
			this.BRenovationSelect.Click += new System.EventHandler(this.BRenovationSelect_Click);
			// 
			// TRenovationPassword
			// 
			this.TRenovationPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TRenovationPassword.Location = new System.Drawing.Point(93, 322);
			this.TRenovationPassword.Name = "TRenovationPassword";
			this.TRenovationPassword.PasswordChar = '*';
			this.TRenovationPassword.Size = new System.Drawing.Size(187, 21);
			this.TRenovationPassword.TabIndex = 9;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 325);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 18);
			this.label2.TabIndex = 8;
			this.label2.Text = "Contraseña:";
			this.label2.UseCompatibleTextRendering = true;
			// 
			// linkLabel37
			// 
			this.linkLabel37.LinkArea = new System.Windows.Forms.LinkArea(264, 0);
			this.linkLabel37.Location = new System.Drawing.Point(19, 52);
			this.linkLabel37.Name = "linkLabel37";
			this.linkLabel37.Size = new System.Drawing.Size(490, 77);
			this.linkLabel37.TabIndex = 1;
			this.linkLabel37.Text = resources.GetString("linkLabel37.Text");
			this.linkLabel37.UseCompatibleTextRendering = true;
			// 
			// linkLabel38
			// 
			this.linkLabel38.AutoSize = true;
			this.linkLabel38.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel38.LinkArea = new System.Windows.Forms.LinkArea(82, 0);
			this.linkLabel38.Location = new System.Drawing.Point(21, 19);
			this.linkLabel38.Name = "linkLabel38";
			this.linkLabel38.Size = new System.Drawing.Size(308, 27);
			this.linkLabel38.TabIndex = 0;
			this.linkLabel38.Text = "Renovación de Solicitud de Certificado Digital (paso 2/4)\r\nDatos del encapsulado" +
				" a renovar (certificado)\r\n";
			this.linkLabel38.UseCompatibleTextRendering = true;
			// 
			// TRenovationPfx
			// 
			this.TRenovationPfx.AcceptsReturn = true;
			this.TRenovationPfx.BackColor = System.Drawing.Color.White;
			this.TRenovationPfx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TRenovationPfx.Location = new System.Drawing.Point(24, 164);
			this.TRenovationPfx.Multiline = true;
			this.TRenovationPfx.Name = "TRenovationPfx";
			this.TRenovationPfx.ReadOnly = true;
			this.TRenovationPfx.Size = new System.Drawing.Size(461, 155);
			this.TRenovationPfx.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 148);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(143, 18);
			this.label1.TabIndex = 12;
			this.label1.Text = "Información del Certificado:";
			this.label1.UseCompatibleTextRendering = true;
			// 
			// TRenovationGenerate
			// 
			this.TRenovationGenerate.Controls.Add(this.panel11);
			this.TRenovationGenerate.Controls.Add(this.BRenovationExternal);
			this.TRenovationGenerate.Controls.Add(this.linkLabel43);
			this.TRenovationGenerate.Controls.Add(this.TRenovationPrivateConfirmation);
			this.TRenovationGenerate.Controls.Add(this.linkLabel44);
			this.TRenovationGenerate.Controls.Add(this.TRenovationPrivatePassword);
			this.TRenovationGenerate.Controls.Add(this.linkLabel45);
			this.TRenovationGenerate.Controls.Add(this.linkLabel39);
			this.TRenovationGenerate.Controls.Add(this.TRenovationChallengeConfirmation);
			this.TRenovationGenerate.Controls.Add(this.linkLabel41);
			this.TRenovationGenerate.Controls.Add(this.TRenovationChallenge);
			this.TRenovationGenerate.Controls.Add(this.linkLabel42);
			this.TRenovationGenerate.Controls.Add(this.TRenovationUserInformation);
			this.TRenovationGenerate.Controls.Add(this.linkLabel40);
			this.TRenovationGenerate.Dock = System.Windows.Forms.DockStyle.Left;
			this.TRenovationGenerate.Location = new System.Drawing.Point(641, 226);
			this.TRenovationGenerate.Name = "TRenovationGenerate";
			this.TRenovationGenerate.Size = new System.Drawing.Size(82, 397);
			this.TRenovationGenerate.TabIndex = 33;
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.BRenovateGenerate);
			this.panel11.Controls.Add(this.BRenovationBackAnalize);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel11.Location = new System.Drawing.Point(0, 359);
			this.panel11.Name = "panel11";
			this.panel11.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel11.Size = new System.Drawing.Size(82, 38);
			this.panel11.TabIndex = 63;
			// 
			// BRenovateGenerate
			// 
			this.BRenovateGenerate.BackColor = System.Drawing.Color.LightGray;
			this.BRenovateGenerate.Dock = System.Windows.Forms.DockStyle.Right;
			this.BRenovateGenerate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BRenovateGenerate.LinkColor = System.Drawing.Color.Black;
			this.BRenovateGenerate.Location = new System.Drawing.Point(-88, 5);
			this.BRenovateGenerate.Name = "BRenovateGenerate";
			this.BRenovateGenerate.Size = new System.Drawing.Size(85, 28);
			this.BRenovateGenerate.TabIndex = 61;
			this.BRenovateGenerate.TabStop = true;
			this.BRenovateGenerate.Text = "Generar";
			this.BRenovateGenerate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BRenovateGenerate.UseCompatibleTextRendering = true;
			this.BRenovateGenerate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BRenovateGenerate_LinkClicked);
			// 
			// BRenovationBackAnalize
			// 
			this.BRenovationBackAnalize.BackColor = System.Drawing.Color.LightGray;
			this.BRenovationBackAnalize.Dock = System.Windows.Forms.DockStyle.Right;
			this.BRenovationBackAnalize.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BRenovationBackAnalize.LinkColor = System.Drawing.Color.Black;
			this.BRenovationBackAnalize.Location = new System.Drawing.Point(-3, 5);
			this.BRenovationBackAnalize.Name = "BRenovationBackAnalize";
			this.BRenovationBackAnalize.Size = new System.Drawing.Size(85, 28);
			this.BRenovationBackAnalize.TabIndex = 62;
			this.BRenovationBackAnalize.TabStop = true;
			this.BRenovationBackAnalize.Text = "Regresar";
			this.BRenovationBackAnalize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BRenovationBackAnalize.UseCompatibleTextRendering = true;
			this.BRenovationBackAnalize.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BRenovationBackAnalize_LinkClicked);
			// 
			// BRenovationExternal
			// 
			this.BRenovationExternal.BackColor = System.Drawing.Color.LightGray;
			this.BRenovationExternal.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BRenovationExternal.LinkColor = System.Drawing.Color.Black;
			this.BRenovationExternal.Location = new System.Drawing.Point(313, 161);
			this.BRenovationExternal.Name = "BRenovationExternal";
			this.BRenovationExternal.Size = new System.Drawing.Size(196, 23);
			this.BRenovationExternal.TabIndex = 60;
			this.BRenovationExternal.TabStop = true;
			this.BRenovationExternal.Text = "Usar requerimiento externo";
			this.BRenovationExternal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BRenovationExternal.UseCompatibleTextRendering = true;
			this.BRenovationExternal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BRenovationExternal_LinkClicked);
			// 
			// linkLabel43
			// 
			this.linkLabel43.AutoSize = true;
			this.linkLabel43.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel43.Location = new System.Drawing.Point(20, 333);
			this.linkLabel43.Name = "linkLabel43";
			this.linkLabel43.Size = new System.Drawing.Size(73, 18);
			this.linkLabel43.TabIndex = 59;
			this.linkLabel43.Text = "Confirmación:";
			this.linkLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel43.UseCompatibleTextRendering = true;
			// 
			// TRenovationPrivateConfirmation
			// 
			this.TRenovationPrivateConfirmation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TRenovationPrivateConfirmation.Location = new System.Drawing.Point(99, 331);
			this.TRenovationPrivateConfirmation.Name = "TRenovationPrivateConfirmation";
			this.TRenovationPrivateConfirmation.PasswordChar = '*';
			this.TRenovationPrivateConfirmation.Size = new System.Drawing.Size(329, 21);
			this.TRenovationPrivateConfirmation.TabIndex = 56;
			// 
			// linkLabel44
			// 
			this.linkLabel44.AutoSize = true;
			this.linkLabel44.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel44.Location = new System.Drawing.Point(28, 308);
			this.linkLabel44.Name = "linkLabel44";
			this.linkLabel44.Size = new System.Drawing.Size(65, 18);
			this.linkLabel44.TabIndex = 58;
			this.linkLabel44.Text = "Contraseña:";
			this.linkLabel44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel44.UseCompatibleTextRendering = true;
			// 
			// TRenovationPrivatePassword
			// 
			this.TRenovationPrivatePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TRenovationPrivatePassword.Location = new System.Drawing.Point(99, 307);
			this.TRenovationPrivatePassword.Name = "TRenovationPrivatePassword";
			this.TRenovationPrivatePassword.PasswordChar = '*';
			this.TRenovationPrivatePassword.Size = new System.Drawing.Size(329, 21);
			this.TRenovationPrivatePassword.TabIndex = 55;
			// 
			// linkLabel45
			// 
			this.linkLabel45.AutoSize = true;
			this.linkLabel45.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel45.LinkArea = new System.Windows.Forms.LinkArea(500, 0);
			this.linkLabel45.Location = new System.Drawing.Point(28, 285);
			this.linkLabel45.Name = "linkLabel45";
			this.linkLabel45.Size = new System.Drawing.Size(161, 16);
			this.linkLabel45.TabIndex = 57;
			this.linkLabel45.Text = "Contraseña de la llave privada";
			this.linkLabel45.UseCompatibleTextRendering = true;
			// 
			// linkLabel39
			// 
			this.linkLabel39.AutoSize = true;
			this.linkLabel39.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel39.Location = new System.Drawing.Point(20, 247);
			this.linkLabel39.Name = "linkLabel39";
			this.linkLabel39.Size = new System.Drawing.Size(73, 18);
			this.linkLabel39.TabIndex = 53;
			this.linkLabel39.Text = "Confirmación:";
			this.linkLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel39.UseCompatibleTextRendering = true;
			// 
			// TRenovationChallengeConfirmation
			// 
			this.TRenovationChallengeConfirmation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TRenovationChallengeConfirmation.Location = new System.Drawing.Point(99, 245);
			this.TRenovationChallengeConfirmation.Name = "TRenovationChallengeConfirmation";
			this.TRenovationChallengeConfirmation.PasswordChar = '*';
			this.TRenovationChallengeConfirmation.Size = new System.Drawing.Size(329, 21);
			this.TRenovationChallengeConfirmation.TabIndex = 50;
			// 
			// linkLabel41
			// 
			this.linkLabel41.AutoSize = true;
			this.linkLabel41.LinkArea = new System.Windows.Forms.LinkArea(35, 0);
			this.linkLabel41.Location = new System.Drawing.Point(58, 222);
			this.linkLabel41.Name = "linkLabel41";
			this.linkLabel41.Size = new System.Drawing.Size(35, 18);
			this.linkLabel41.TabIndex = 52;
			this.linkLabel41.Text = "Frase:";
			this.linkLabel41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel41.UseCompatibleTextRendering = true;
			// 
			// TRenovationChallenge
			// 
			this.TRenovationChallenge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TRenovationChallenge.Location = new System.Drawing.Point(99, 221);
			this.TRenovationChallenge.Name = "TRenovationChallenge";
			this.TRenovationChallenge.PasswordChar = '*';
			this.TRenovationChallenge.Size = new System.Drawing.Size(329, 21);
			this.TRenovationChallenge.TabIndex = 49;
			// 
			// linkLabel42
			// 
			this.linkLabel42.AutoSize = true;
			this.linkLabel42.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel42.LinkArea = new System.Windows.Forms.LinkArea(500, 0);
			this.linkLabel42.Location = new System.Drawing.Point(28, 199);
			this.linkLabel42.Name = "linkLabel42";
			this.linkLabel42.Size = new System.Drawing.Size(107, 16);
			this.linkLabel42.TabIndex = 51;
			this.linkLabel42.Text = "Frase de revocación";
			this.linkLabel42.UseCompatibleTextRendering = true;
			// 
			// TRenovationUserInformation
			// 
			this.TRenovationUserInformation.LinkArea = new System.Windows.Forms.LinkArea(0, 25);
			this.TRenovationUserInformation.Location = new System.Drawing.Point(19, 63);
			this.TRenovationUserInformation.Name = "TRenovationUserInformation";
			this.TRenovationUserInformation.Size = new System.Drawing.Size(490, 95);
			this.TRenovationUserInformation.TabIndex = 1;
			this.TRenovationUserInformation.TabStop = true;
			this.TRenovationUserInformation.Text = "Información de la persona\r\n...";
			this.TRenovationUserInformation.UseCompatibleTextRendering = true;
			// 
			// linkLabel40
			// 
			this.linkLabel40.AutoSize = true;
			this.linkLabel40.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel40.LinkArea = new System.Windows.Forms.LinkArea(82, 0);
			this.linkLabel40.Location = new System.Drawing.Point(21, 19);
			this.linkLabel40.Name = "linkLabel40";
			this.linkLabel40.Size = new System.Drawing.Size(308, 27);
			this.linkLabel40.TabIndex = 0;
			this.linkLabel40.Text = "Renovación de Solicitud de Certificado Digital (paso 4/4)\r\nEmisión de Certificado" +
				"\r\n";
			this.linkLabel40.UseCompatibleTextRendering = true;
			// 
			// TRenovationFinish
			// 
			this.TRenovationFinish.Controls.Add(this.panel6);
			this.TRenovationFinish.Controls.Add(this.TRenovationFinishInfo);
			this.TRenovationFinish.Controls.Add(this.linkLabel47);
			this.TRenovationFinish.Dock = System.Windows.Forms.DockStyle.Left;
			this.TRenovationFinish.Location = new System.Drawing.Point(723, 226);
			this.TRenovationFinish.Name = "TRenovationFinish";
			this.TRenovationFinish.Size = new System.Drawing.Size(82, 397);
			this.TRenovationFinish.TabIndex = 34;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.BRenovationFinishOk);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(0, 359);
			this.panel6.Name = "panel6";
			this.panel6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel6.Size = new System.Drawing.Size(82, 38);
			this.panel6.TabIndex = 57;
			// 
			// BRenovationFinishOk
			// 
			this.BRenovationFinishOk.BackColor = System.Drawing.Color.LightGray;
			this.BRenovationFinishOk.Dock = System.Windows.Forms.DockStyle.Right;
			this.BRenovationFinishOk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BRenovationFinishOk.LinkColor = System.Drawing.Color.Black;
			this.BRenovationFinishOk.Location = new System.Drawing.Point(-3, 5);
			this.BRenovationFinishOk.Name = "BRenovationFinishOk";
			this.BRenovationFinishOk.Size = new System.Drawing.Size(85, 28);
			this.BRenovationFinishOk.TabIndex = 56;
			this.BRenovationFinishOk.TabStop = true;
			this.BRenovationFinishOk.Text = "Aceptar";
			this.BRenovationFinishOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BRenovationFinishOk.UseCompatibleTextRendering = true;
			this.BRenovationFinishOk.Click += new System.EventHandler(this.FMain_Load);
			// 
			// TRenovationFinishInfo
			// 
			this.TRenovationFinishInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TRenovationFinishInfo.LinkArea = new System.Windows.Forms.LinkArea(623, 0);
			this.TRenovationFinishInfo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.TRenovationFinishInfo.Location = new System.Drawing.Point(0, 27);
			this.TRenovationFinishInfo.Name = "TRenovationFinishInfo";
			this.TRenovationFinishInfo.Size = new System.Drawing.Size(82, 370);
			this.TRenovationFinishInfo.TabIndex = 1;
			this.TRenovationFinishInfo.Text = resources.GetString("TRenovationFinishInfo.Text");
			this.TRenovationFinishInfo.UseCompatibleTextRendering = true;
			// 
			// linkLabel47
			// 
			this.linkLabel47.AutoSize = true;
			this.linkLabel47.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel47.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel47.LinkArea = new System.Windows.Forms.LinkArea(54, 0);
			this.linkLabel47.Location = new System.Drawing.Point(0, 0);
			this.linkLabel47.Name = "linkLabel47";
			this.linkLabel47.Size = new System.Drawing.Size(308, 27);
			this.linkLabel47.TabIndex = 0;
			this.linkLabel47.Text = "Renovación de Solicitud de Certificado Digital (paso 4/4)\r\nInformación de segui" +
				"miento";
			this.linkLabel47.UseCompatibleTextRendering = true;
			// 
			// TPanelLogo
			// 
			this.TPanelLogo.Controls.Add(this.richTextBox1);
			this.TPanelLogo.Controls.Add(this.label6);
			this.TPanelLogo.Controls.Add(this.panel5);
			this.TPanelLogo.Controls.Add(this.linkLabel14);
			this.TPanelLogo.Controls.Add(this.linkLabel13);
			this.TPanelLogo.Dock = System.Windows.Forms.DockStyle.Left;
			this.TPanelLogo.Location = new System.Drawing.Point(805, 226);
			this.TPanelLogo.Name = "TPanelLogo";
			this.TPanelLogo.Size = new System.Drawing.Size(82, 397);
			this.TPanelLogo.TabIndex = 35;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.Location = new System.Drawing.Point(0, 59);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(82, 300);
			this.richTextBox1.TabIndex = 25;
			this.richTextBox1.Text = "";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Black;
			this.label6.Dock = System.Windows.Forms.DockStyle.Top;
			this.label6.Location = new System.Drawing.Point(0, 58);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(82, 1);
			this.label6.TabIndex = 24;
			this.label6.Text = "label6";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.BPanelLogoOk);
			this.panel5.Controls.Add(this.BPanelLogoCancel);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 359);
			this.panel5.Name = "panel5";
			this.panel5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.panel5.Size = new System.Drawing.Size(82, 38);
			this.panel5.TabIndex = 23;
			// 
			// BPanelLogoOk
			// 
			this.BPanelLogoOk.BackColor = System.Drawing.Color.LightGray;
			this.BPanelLogoOk.Dock = System.Windows.Forms.DockStyle.Right;
			this.BPanelLogoOk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BPanelLogoOk.LinkColor = System.Drawing.Color.Black;
			this.BPanelLogoOk.Location = new System.Drawing.Point(-88, 5);
			this.BPanelLogoOk.Name = "BPanelLogoOk";
			this.BPanelLogoOk.Size = new System.Drawing.Size(85, 28);
			this.BPanelLogoOk.TabIndex = 22;
			this.BPanelLogoOk.TabStop = true;
			this.BPanelLogoOk.Text = "Aceptar";
			this.BPanelLogoOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BPanelLogoOk.UseCompatibleTextRendering = true;
			this.BPanelLogoOk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BPanelLogoOk_LinkClicked);
			// 
			// BPanelLogoCancel
			// 
			this.BPanelLogoCancel.BackColor = System.Drawing.Color.LightGray;
			this.BPanelLogoCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.BPanelLogoCancel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.BPanelLogoCancel.LinkColor = System.Drawing.Color.Black;
			this.BPanelLogoCancel.Location = new System.Drawing.Point(-3, 5);
			this.BPanelLogoCancel.Name = "BPanelLogoCancel";
			this.BPanelLogoCancel.Size = new System.Drawing.Size(85, 28);
			this.BPanelLogoCancel.TabIndex = 21;
			this.BPanelLogoCancel.TabStop = true;
			this.BPanelLogoCancel.Text = "Cancelar";
			this.BPanelLogoCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BPanelLogoCancel.UseCompatibleTextRendering = true;
			this.BPanelLogoCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BPanelLogoCancel_LinkClicked);
			// 
			// linkLabel14
			// 
			this.linkLabel14.AutoSize = true;
			this.linkLabel14.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel14.LinkArea = new System.Windows.Forms.LinkArea(206, 21);
			this.linkLabel14.Location = new System.Drawing.Point(0, 27);
			this.linkLabel14.Name = "linkLabel14";
			this.linkLabel14.Size = new System.Drawing.Size(490, 31);
			this.linkLabel14.TabIndex = 1;
			this.linkLabel14.Text = "Al iniciar con su proceso de solicitud de certificado digital se asume que está d" +
				"e acuerdo con los\r\ntérminos y condiciones descritos en el Acuerdo de Suscriptor"+
				"";
			this.linkLabel14.UseCompatibleTextRendering = true;
			// 
			// linkLabel13
			// 
			this.linkLabel13.AutoSize = true;
			this.linkLabel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkLabel13.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel13.LinkArea = new System.Windows.Forms.LinkArea(82, 0);
			this.linkLabel13.Location = new System.Drawing.Point(0, 0);
			this.linkLabel13.Name = "linkLabel13";
			this.linkLabel13.Size = new System.Drawing.Size(306, 27);
			this.linkLabel13.TabIndex = 0;
			this.linkLabel13.Text = "Generación de Solicitud de Certificado Digital (paso 1/4)\r\nAcuerdo del solicitant" +
				"e";
			this.linkLabel13.UseCompatibleTextRendering = true;
			// 
			// FMain
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(806, 628);
			this.Controls.Add(this.TPanelLogo);
			this.Controls.Add(this.TRenovationFinish);
			this.Controls.Add(this.TRenovationGenerate);
			this.Controls.Add(this.TRenovationLoadData);
			this.Controls.Add(this.TRenovationInformation);
			this.Controls.Add(this.TPanelAbout);
			this.Controls.Add(this.TPanelMenu);
			this.Controls.Add(this.TPanelPkcs122);
			this.Controls.Add(this.TPanelPkcs121);
			this.Controls.Add(this.TPanelEnd);
			this.Controls.Add(this.TPanelPrivate);
			this.Controls.Add(this.TPanelData);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.label5);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FMain";
			this.Padding = new System.Windows.Forms.Padding(10, 178, 10, 5);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Firma Electrónica ALTEVIA-RENDANEX";
			this.Load += new System.EventHandler(this.FMain_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.TPanelData.ResumeLayout(false);
			this.TPanelData.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.TPanelPrivate.ResumeLayout(false);
			this.TPanelPrivate.PerformLayout();
			this.panel10.ResumeLayout(false);
			this.TPanelEnd.ResumeLayout(false);
			this.TPanelEnd.PerformLayout();
			this.panel9.ResumeLayout(false);
			this.TPanelPkcs121.ResumeLayout(false);
			this.TPanelPkcs121.PerformLayout();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TPanelPkcs121PrivateSelect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TPanelPkcs121Select)).EndInit();
			this.TPanelPkcs122.ResumeLayout(false);
			this.TPanelPkcs122.PerformLayout();
			this.panel12.ResumeLayout(false);
			this.TPanelMenu.ResumeLayout(false);
			this.TPanelMenu.PerformLayout();
			this.TPanelAbout.ResumeLayout(false);
			this.TPanelAbout.PerformLayout();
			this.TRenovationInformation.ResumeLayout(false);
			this.TRenovationInformation.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.TRenovationLoadData.ResumeLayout(false);
			this.TRenovationLoadData.PerformLayout();
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BRenovationSelect)).EndInit();
			this.TRenovationGenerate.ResumeLayout(false);
			this.TRenovationGenerate.PerformLayout();
			this.panel11.ResumeLayout(false);
			this.TRenovationFinish.ResumeLayout(false);
			this.TRenovationFinish.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.TPanelLogo.ResumeLayout(false);
			this.TPanelLogo.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
