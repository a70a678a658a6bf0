#define PROVISIONAL
#define RENOVACION
namespace GenRequest
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;
	using System.Data;
	using System.Configuration;
	using GenRequest.WebService;
	/// <summary>
	/// Formulario principal del asistente.
	/// </summary>
	
	public partial class FMain : System.Windows.Forms.Form
	{
		#region Inicializacion de propiedades
		public string AppName;
		private string State;
		#endregion
		/// <summary>
		/// Crea el formulario; el nombre de la aplicación es el título de la ventana.
		/// </summary>
		public FMain()
		{
			InitializeComponent();
			this.AppName=this.Text;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
				if( components != null ) components.Dispose();
			base.Dispose( disposing );
		}
#if RENOVACION
		/// <summary>
		/// Botón como LinkLabel para enviar renovar certificado
		/// </summary>
		private void BRenovateGenerate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Cursor=Cursors.WaitCursor;
			//obtener datos de configuracion
			System.String RA = System.Configuration.ConfigurationManager.AppSettings["AR"];
			System.String AC = System.Configuration.ConfigurationManager.AppSettings["AC"];
			//cargar la llave privada proporcionada por el usuario
			byte[] Pfx=System.Convert.FromBase64String(this.TRenovationPfx.Text);
			//crear el contexto para firmar por medio de una criptografia
			TCrypto Context=new TCrypto();
			System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate = Context.InitContext(Pfx,this.TRenovationPassword.Text);
			//recopilar datos
			TPkcs10.TSubject Subject=new TPkcs10.TSubject(Certificate.SubjectName.RawData);
			System.String CURP=Subject.Curp;
			System.String RFC=Subject.FederalRegistry;
			TUtil v=new TUtil();
			//si aun no se habia creado un requerimiento
			if (this.BRenovationExternal.Tag==null)
			{
				//validar que la frase coincida y la oprima
				if (this.TRenovationChallenge.Text=="")
				{
					Cursor=Cursors.Default;
					MessageBox.Show(this,
						"Proporcione la frase de revocación",
						this.AppName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					this.TRenovationChallenge.Focus();
					return ;
				}
				//validar que la frase coincida y la oprima
				if (this.TRenovationChallengeConfirmation.Text!=this.TRenovationChallenge.Text)
				{		
					Cursor=Cursors.Default;
					MessageBox.Show(this,
						"La frase de revocación y la confirmación deben ser iguales",
						this.AppName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					this.TRenovationChallengeConfirmation.Focus();
					return ;
				}
				//validar que la frase coincida y la oprima
				if (this.TRenovationPrivatePassword.Text=="")
				{
					Cursor=Cursors.Default;
					MessageBox.Show(this,
						"Debe proporcionar al contraseña de la llave privada",
						this.AppName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					this.TRenovationPrivatePassword.Focus();
					return ;
				}
				if (v.TestPassword(this.TRenovationPrivatePassword.Text)==false)
				{
					Cursor=Cursors.Default;
					MessageBox.Show(this,
						"El tamaño de la frase debe contener al menos 8 caracteres combinando letras y números",
						this.AppName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					this.TRenovationPrivatePassword.Focus();
					return ;
				}
				//validar que la frase coincida y la oprima
				if (this.TRenovationPrivateConfirmation.Text!=this.TRenovationPrivatePassword.Text)
				{
					Cursor=Cursors.Default;
					MessageBox.Show(this,
						"La contraseña y la confirmación deben ser iguales",
						this.AppName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					this.TRenovationPrivateConfirmation.Focus();
					return ;
				}
				//parametros para el requerimiento
				byte[] Challenge=System.Text.Encoding.UTF8.GetBytes(this.TRenovationChallenge.Text);
				byte[] DerName=Certificate.SubjectName.RawData;
				System.String RPassword=this.TRenovationPrivatePassword.Text;
				TPkcs10 Request=new TPkcs10(2048,DerName,Challenge,RPassword,2);
				byte[] RequerimentSign = Context.SignBuffer(Certificate,2,Request.Requerimient);
				if (RequerimentSign==null)
				{
					Cursor=Cursors.Default;
					MessageBox.Show(this,
						"Problema interno al firmar con el encapsulado",
						this.AppName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					this.TRenovationPfx.Focus();	
					return ;
				}
				//enviar al servidor para generar el certificado
				System.String Requeriment=System.Convert.ToBase64String(Request.Requerimient);
				System.String RequeriSign=System.Convert.ToBase64String(RequerimentSign);
				Service GeneradorWS=new Service();
				WSResponse Response=GeneradorWS.WSRenovateCertificate(Requeriment,RequeriSign,RA,AC,RFC,CURP);
				//comprobar si hubo error
				if (Response.State!=0)
				{
					Cursor=Cursors.Default;
					MessageBox.Show(this,
						Response.Descript,
						this.AppName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					FolderBrowserDialog Browser=new FolderBrowserDialog();
					Browser.Description="Seleccione directorio para la llave privada";
					DialogResult Result;
					Result=Browser.ShowDialog(this);
					if (Result==DialogResult.Cancel)
					{
						Cursor=Cursors.Default;
						return ;
					}
					//guardar las llaves privadas en archivo en ese directorio seleccionado
					if (!v.SaveFile(Browser.SelectedPath+"\\Renovacion_"+CURP+".key",Request.PrivateKey))
					{
						Warning("No se pudieron guardar los archivos en "+Browser.SelectedPath,this.TRenovationPrivatePassword);
						return ;
					}
					this.TRenovationFinishInfo.Text=String.Format("Se ha presentado un error al obtener el certificado digital de {0}.\nPor favor verifique con su agente certificador para obtener su certificado",CURP);
					return ;
				}
				else
				{
					//guardar certificado
					FolderBrowserDialog Browser=new FolderBrowserDialog();
					Browser.Description="Seleccione el directorio para guardar el par de llaves";
					DialogResult Result;
					Result=Browser.ShowDialog(this);
					if (Result==DialogResult.Cancel)
					{
						Cursor=Cursors.Default;
						return ;
					}
					if (!v.SaveFile(Browser.SelectedPath+"\\Renovacion_"+CURP+".key",Request.PrivateKey) ||
						!v.SaveFile(Browser.SelectedPath+"\\Renovacion_"+CURP+".cer",System.Convert.FromBase64String(Response.bas64Certificate)))
					{
						Warning("No se pudieron guardar los archivos en "+Browser.SelectedPath,this.TRenovationPrivatePassword);
						return ;
					}
					this.TRenovationFinishInfo.Text=String.Format("Una solicitud a nombre de {0}, se ha generado satisfactoriamente\nSeleccione Verificación y creación de archivo electrónica avanda para unir su par de llaves",CURP);
					Cursor=Cursors.Default;
				}
			}
			else
			{
				//firmar el requerimiento para permitir la generación de certificado
				byte[] Requeriment=(byte[])this.BRenovationExternal.Tag;
				byte[] Sign = Context.SignBuffer(Certificate,2,Requeriment);
				if (Sign==null)
				{
					Cursor=Cursors.Default;
					MessageBox.Show(this,
						"Problema interno al firmar con el encapsulado",
						this.AppName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					this.TRenovationPfx.Focus();	
					return ;
				}
				//enviar al servidor para generar el certificado
				System.String RequerimentBase64=System.Convert.ToBase64String(Requeriment);
				System.String SignBase64=System.Convert.ToBase64String(Sign);
				Service GeneradorWS=new Service();
				WSResponse Response=GeneradorWS.WSRenovateCertificate(RequerimentBase64,SignBase64,RA,AC,RFC,CURP);
				//comprobar si hubo error
				if (Response.State!=0)
				{
					Cursor=Cursors.Default;
					MessageBox.Show(this,
						Response.Descript,
						this.AppName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
					return ;
				}
				FolderBrowserDialog Browser=new FolderBrowserDialog();
				Browser.Description="Seleccione el directorio para guardar el certificado digital";
				DialogResult Result;
				Result=Browser.ShowDialog(this);
				if (Result==DialogResult.Cancel)
				{
					Cursor=Cursors.Default;
					return ;
				}
				//guardar certificado
				if (!v.SaveFile(Browser.SelectedPath+"\\Renovacion_"+CURP+".cer",System.Convert.FromBase64String(Response.bas64Certificate)))
				{
					Warning("No se pudieron guardar los archivos en "+Browser.SelectedPath,this.TRenovationPfx);
					return ;
				}
				this.TRenovationFinishInfo.Text=String.Format("Un certificado a nombre de {0}, se ha generado satisfactoriamente. Seleccione Verificacion y creacion de archivo electrónica avanda para unir su par de llaves",CURP);
				Cursor=Cursors.Default;
			}
			this.TPanelMenu.Visible=false;
			this.TPanelLogo.Visible=false;
			this.TPanelData.Visible=false;
			this.TPanelPrivate.Visible=false;
			this.TPanelEnd.Visible=false;
			this.TPanelPkcs121.Visible=false;
			this.TPanelPkcs122.Visible=false;
			this.TPanelAbout.Visible=false;
			this.TRenovationInformation.Visible=false;
			this.TRenovationLoadData.Visible=false;
			this.TRenovationGenerate.Visible=false;
			this.TRenovationFinish.Visible=true;
		}
		/// <summary>
		/// Botón como LinkLabel para regresar al area de carga del pkcs12 proporcionado por el usuario
		/// </summary>
		private void BRenovationBackAnalize_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.TPanelMenu.Visible=false;
			this.TPanelLogo.Visible=false;
			this.TPanelData.Visible=false;
			this.TPanelPrivate.Visible=false;
			this.TPanelEnd.Visible=false;
			this.TPanelPkcs121.Visible=false;
			this.TPanelPkcs122.Visible=false;
			this.TPanelAbout.Visible=false;
			this.TRenovationInformation.Visible=false;
			this.TRenovationLoadData.Visible=true;
			this.TRenovationGenerate.Visible=false;
			this.TRenovationFinish.Visible=false;
			this.TRenovationPassword.Text="";
		}
#endif
#if PROVISIONAL
		/// <summary>
		/// Evento pulsado sobre el LinkLabel para ir al area de generación de pkcs12
		/// </summary>
		private void BPanelLogoOk_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.TName.Text=""; 
			this.TPatern.Text="";		
			this.TMatern.Text="";
			this.TRFC.Text="";
			this.TCURP.Text=""; 
			this.TPostal.Text=""; 
			this.TStreet.Text="";
			this.TNumber.Text="";
			this.TColonia.Text=""; 
			this.TLocality.Text=""; 
			this.TEmail.Text=""; 
			this.TOrganizationUnit.Text="30";
			this.TMunicipioLaboral.Text="";
			this.TMunicipioDomicilio.Text="";
			this.TState.Text="TAMAULIPAS";
			this.TRevocateSecret.Text=""; 
			this.TRevocateConfirmation.Text=""; 
			this.TPrivateSecret.Text=""; 
			this.TPrivateConfirmation.Text="";
			this.TPanelMenu.Visible=false;
			this.TPanelLogo.Visible=false;
			this.TPanelData.Visible=true;
			this.TPanelPrivate.Visible=false;
			this.TPanelEnd.Visible=false;
			this.TPanelAbout.Visible=false;
		}
		/// <summary>
		/// Manejador usado para el botón de cancelar
		/// </summary>
		private void BPanelLogoCancel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DialogResult Result;
			Result=MessageBox.Show(this,
				"Realmente desea cancelar ?",
				this.AppName,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);
			if (Result==DialogResult.No)
				return ;
			Close();
		}
#endif
		private void TStreet_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			System.String list="1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyzñÑáéíóúÁÉÍÓÚ .";
			list+=(char)8;
			if (list.IndexOf(e.KeyChar)<0)
			{
				e.Handled=true;
				return ;
			}
			TextBox control=(TextBox)sender;
			if (e.KeyChar==' ')
			{
				if (control.Text.Length==0)
				{
					e.Handled=true;					
				}
				try
				{
					if ((char)control.Tag==' ')
					{
						e.Handled=true;
					}
				}
				catch
				{}
			}
			control.Tag=e.KeyChar;
		}
#if PROVISIONAL
		private void TColonia_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			System.String list="1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyzñÑáéíóúÁÉÍÓÚ .";
			list+=(char)8;
			if (list.IndexOf(e.KeyChar)<0)
			{
				e.Handled=true;
				return ;
			}
			TextBox control=(TextBox)sender;
			if (e.KeyChar==' ')
			{
				if (control.Text.Length==0)
				{
					e.Handled=true;					
				}
				try
				{
					if ((char)control.Tag==' ')
					{
						e.Handled=true;
					}
				}
				catch
				{}
			}
			control.Tag=e.KeyChar;
		}
#endif
		/// <summary>
		/// Paneles del asistente, del menú principal al último paso
		/// </summary>
		private System.Windows.Forms.Control[] Steps()
		{
			return new System.Windows.Forms.Control[] {this.TPanelMenu,this.TPanelLogo,this.TPanelData,this.TPanelPrivate,this.TPanelEnd,
				this.TPanelPkcs121,this.TPanelPkcs122,this.TPanelAbout,this.TRenovationInformation,this.TRenovationLoadData,
				this.TRenovationGenerate,this.TRenovationFinish};
		}
		/// <summary>
		/// Muestra un solo panel del asistente y oculta los demás
		/// </summary>
		private void ShowStep(System.Windows.Forms.Control step)
		{
			foreach (System.Windows.Forms.Control control in Steps())
				control.Visible=control==step;
		}
		/// <summary>
		/// Avisa al usuario y pone el foco en el control a corregir
		/// </summary>
		private void Warning(string message, System.Windows.Forms.Control control)
		{
			Cursor=Cursors.Default;
			MessageBox.Show(this,
				message,
				this.AppName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
			control.Focus();
		}
		/// <summary>
		/// Estado inicial: paneles del asistente ocupando el area cliente y el menú principal visible
		/// </summary>
		private void FMain_Load(object sender, System.EventArgs e)
		{
			foreach (System.Windows.Forms.Control step in Steps())
				step.Dock=DockStyle.Fill;
			ShowStep(this.TPanelMenu);
		}
		private void BAbout_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ShowStep(this.TPanelAbout);
		}
		private void BGeneratePkcs10_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ShowStep(this.TPanelLogo);
		}
		private void BCreatePkcs12_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.TPanelPkcs121Certificate.Text="";
			this.TPanelPkcs121Private.Text="";
			this.TPanelPkcs122Secret.Text="";
			ShowStep(this.TPanelPkcs121);
		}
		private void BRenovation_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.TRenovationPfx.Text="";
			this.TRenovationPassword.Text="";
			this.TRenovationChallenge.Text="";
			this.TRenovationChallengeConfirmation.Text="";
			this.TRenovationPrivatePassword.Text="";
			this.TRenovationPrivateConfirmation.Text="";
			this.BRenovationExternal.Tag=null;
			ShowStep(this.TRenovationInformation);
		}
		const string Letters="ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
		const string Digits="1234567890";
		const string NameKeys=Letters+"ñÑáéíóúÁÉÍÓÚüÜ ";
		/// <summary>
		/// Filtra lo tecleado con la lista de caracteres permitidos y retroceso, sin espacios al inicio ni dobles
		/// </summary>
		private void FilterKey(object sender, System.Windows.Forms.KeyPressEventArgs e, System.String list)
		{
			list+=(char)8;
			if (list.IndexOf(e.KeyChar)<0)
			{
				e.Handled=true;
				return ;
			}
			Control control=(Control)sender;
			if (e.KeyChar==' ' && (control.Text.Length==0 || (control.Tag is char && (char)control.Tag==' ')))
				e.Handled=true;
			control.Tag=e.KeyChar;
		}
		private void TName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			FilterKey(sender,e,NameKeys);
		}
		private void TCURP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			FilterKey(sender,e,Letters+Digits);
		}
		private void TRFC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			FilterKey(sender,e,Letters+Digits);
		}
		private void TEmail_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			FilterKey(sender,e,Letters+Digits+"@._-");
		}
		private void TState_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			FilterKey(sender,e,NameKeys);
		}
		private void TCountry_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			FilterKey(sender,e,Letters);
		}
		private void TOrganizationUnit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			FilterKey(sender,e,Digits);
		}
		private void TMunicipioLaboral_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			FilterKey(sender,e,NameKeys);
		}
		/// <summary>
		/// Solo se acepta un municipio de la lista del propio combo
		/// </summary>
		private void TMunicipioLaboral_Leave(object sender, System.EventArgs e)
		{
			ComboBox combo=(ComboBox)sender;
			int index=combo.FindStringExact(combo.Text);
			combo.Text=index<0?"":combo.Items[index].ToString();
		}
		private void TPanelData_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		/// <summary>
		/// Valida los datos del solicitante y pasa a la frase de la llave privada (paso 3/4)
		/// </summary>
		private void BPanelDataOk_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TUtil v=new TUtil();
			if (this.TName.Text.Trim()=="")
			{
				Warning("Proporcione el nombre del solicitante",this.TName);
				return ;
			}
			if (v.TestRFC(this.TRFC.Text)==false)
			{
				Warning("El RFC debe tener 13 caracteres: 4 letras, 6 dígitos y 3 letras o dígitos",this.TRFC);
				return ;
			}
			if (v.TestCurp(this.TCURP.Text)==false)
			{
				Warning("La CURP debe tener 18 caracteres: 4 letras, 6 dígitos y 8 letras o dígitos",this.TCURP);
				return ;
			}
			if (v.TestMail(this.TEmail.Text)==false)
			{
				Warning("El correo electrónico no es válido",this.TEmail);
				return ;
			}
			if (this.TRevocateSecret.Text=="")
			{
				Warning("Proporcione la frase de revocación",this.TRevocateSecret);
				return ;
			}
			if (this.TRevocateConfirmation.Text!=this.TRevocateSecret.Text)
			{
				Warning("La frase de revocación y la confirmación deben ser iguales",this.TRevocateConfirmation);
				return ;
			}
			ShowStep(this.TPanelPrivate);
		}
		private void BPanelPrivateCancel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ShowStep(this.TPanelData);
		}
		/// <summary>
		/// Agrega un atributo del sujeto si tiene valor
		/// </summary>
		private static void AddOid(System.Collections.ArrayList subject, string oid, string value, TPkcs10.kindOid kind)
		{
			if (value=="")
				return ;
			TPkcs10.OidData data=new TPkcs10.OidData();
			data.Oid=oid;
			data.Data=Encoding.UTF8.GetBytes(value);
			data.kOid=kind;
			subject.Add(data);
		}
		/// <summary>
		/// Genera el par de llaves y la solicitud, y guarda solicitud, llave privada y formato PDF (paso 4/4)
		/// </summary>
		private void BPanelPrivateOk_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TUtil v=new TUtil();
			if (this.TPrivateSecret.Text=="")
			{
				Warning("Proporcione la frase de seguridad de la llave privada",this.TPrivateSecret);
				return ;
			}
			if (v.TestPassword(this.TPrivateSecret.Text)==false)
			{
				Warning("El tamaño de la frase debe contener al menos 8 caracteres combinando letras y números",this.TPrivateSecret);
				return ;
			}
			if (this.TPrivateConfirmation.Text!=this.TPrivateSecret.Text)
			{
				Warning("La frase de seguridad y la confirmación deben ser iguales",this.TPrivateConfirmation);
				return ;
			}
			FolderBrowserDialog Browser=new FolderBrowserDialog();
			Browser.Description="Seleccione el directorio para guardar la solicitud y la llave privada";
			if (Browser.ShowDialog(this)==DialogResult.Cancel)
				return ;
			Cursor=Cursors.WaitCursor;
			System.String Name=v.AnalizeChain(this.TName.Text+" "+this.TPatern.Text+" "+this.TMatern.Text);
			System.String Address=v.AnalizeChain(this.TStreet.Text+" "+this.TNumber.Text+" "+this.TColonia.Text);
			System.Collections.ArrayList Subject=new System.Collections.ArrayList();
			AddOid(Subject,"2.5.4.3",Name,TPkcs10.kindOid.UTF8);
			AddOid(Subject,"2.5.4.5",this.TCURP.Text,TPkcs10.kindOid.PrintableString);
			AddOid(Subject,"2.5.4.45",this.TRFC.Text,TPkcs10.kindOid.PrintableString);
			AddOid(Subject,"1.2.840.113549.1.9.1",this.TEmail.Text,TPkcs10.kindOid.IA5String);
			AddOid(Subject,"2.5.4.11",this.TOrganizationUnit.Text,TPkcs10.kindOid.UTF8);
			AddOid(Subject,"2.5.4.9",v.AnalizeChain(Address+" "+this.TLocality.Text),TPkcs10.kindOid.UTF8);
			AddOid(Subject,"2.5.4.7",this.TMunicipioDomicilio.Text,TPkcs10.kindOid.UTF8);
			AddOid(Subject,"2.5.4.13",this.TMunicipioLaboral.Text,TPkcs10.kindOid.UTF8);
			AddOid(Subject,"2.5.4.8",this.TState.Text,TPkcs10.kindOid.UTF8);
			AddOid(Subject,"2.5.4.6",this.TCountry.Text,TPkcs10.kindOid.PrintableString);
			AddOid(Subject,"2.5.4.17",this.TPostal.Text,TPkcs10.kindOid.PrintableString);
			byte[] Challenge=System.Text.Encoding.UTF8.GetBytes(this.TRevocateSecret.Text);
			TPkcs10 Request=new TPkcs10(2048,(TPkcs10.OidData[])Subject.ToArray(typeof(TPkcs10.OidData)),Challenge,this.TPrivateSecret.Text,2);
			System.String Path=Browser.SelectedPath+"\\"+this.TCURP.Text;
			if (Request.SaveRequeriment(Path+".req")!=0 || Request.SavePrivateKey(Path+".key")!=0)
			{
				Warning("No se pudieron guardar los archivos en "+Browser.SelectedPath,this.TPrivateSecret);
				return ;
			}
			//formato de solicitud: datos, subrayado de los datos y titulo centrado
			System.String[,] Fields={{"Nombre",Name},{"RFC",this.TRFC.Text},{"CURP",this.TCURP.Text},{"Correo electrónico",this.TEmail.Text},
				{"Sección sindical",this.TOrganizationUnit.Text},{"Domicilio",Address},{"Localidad",this.TLocality.Text},
				{"Municipio",this.TMunicipioDomicilio.Text},{"Municipio laboral",this.TMunicipioLaboral.Text},
				{"Estado / País",v.AnalizeChain(this.TState.Text+", "+this.TCountry.Text)},{"Código postal",this.TPostal.Text}};
			StringBuilder Information=new StringBuilder();
			StringBuilder UnderScore=new StringBuilder();
			for (int i=0;i<Fields.GetLength(0);i++)
			{
				Information.Append(v.StrFormat(Fields[i,0]+":",22,false)+v.StrFormat(Fields[i,1],70,false)+"\n");
				UnderScore.Append(v.StrFormatUnderScore(" ",22)+v.StrFormatUnderScore("_",70)+"\n");
			}
			byte[] Pdf=v.SavePdfReport(Information.ToString());
			Pdf=v.SavePdfUnderScoreReport(Pdf,UnderScore.ToString());
			Pdf=v.SavePdfReport(Pdf,"SOLICITUD DE CERTIFICADO DIGITAL",40,640,572,1,true);
			if (!v.SaveFile(Path+".pdf",Pdf))
			{
				Warning("No se pudieron guardar los archivos en "+Browser.SelectedPath,this.TPrivateSecret);
				return ;
			}
			Cursor=Cursors.Default;
			ShowStep(this.TPanelEnd);
		}
		/// <summary>
		/// Pide un archivo con el filtro dado; regresa su ruta o "" si se cancela
		/// </summary>
		private string SelectFile(string filter)
		{
			OpenFileDialog Dialog=new OpenFileDialog();
			Dialog.Filter=filter+"|Todos los archivos (*.*)|*.*";
			if (Dialog.ShowDialog(this)!=DialogResult.OK)
				return "";
			return Dialog.FileName;
		}
		private void TPanelPkcs121Select_Click(object sender, System.EventArgs e)
		{
			System.String File=SelectFile("Certificado (*.cer)|*.cer");
			if (File!="")
				this.TPanelPkcs121Certificate.Text=File;
		}
		private void TPanelPkcs121PrivateSelect_Click(object sender, System.EventArgs e)
		{
			System.String File=SelectFile("Llave privada (*.key)|*.key");
			if (File!="")
				this.TPanelPkcs121Private.Text=File;
		}
		/// <summary>
		/// Valida que el certificado y la llave privada se lean (paso 1/2)
		/// </summary>
		private void BPanelPkcs12Ok_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TUtil v=new TUtil();
			byte[] Certificate=v.LoadFile(this.TPanelPkcs121Certificate.Text);
			if (Certificate==null)
			{
				Warning("No se puede leer el certificado",this.TPanelPkcs121Certificate);
				return ;
			}
			System.String Name="", Serial="", Base64="";
			if (new TCrypto().DecodeCertificate(Certificate,ref Name,ref Serial,ref Base64)!=0)
			{
				Warning("El archivo seleccionado no es un certificado válido",this.TPanelPkcs121Certificate);
				return ;
			}
			byte[] Private=v.LoadFile(this.TPanelPkcs121Private.Text);
			if (Private==null)
			{
				Warning("No se puede leer la llave privada",this.TPanelPkcs121Private);
				return ;
			}
			if (new TPkcs10().IsPrivateKey(Private)==false)
			{
				Warning("El archivo seleccionado no contiene una llave privada cifrada",this.TPanelPkcs121Private);
				return ;
			}
			this.TPanelPkcs122Secret.Text="";
			ShowStep(this.TPanelPkcs122);
		}
		/// <summary>
		/// Descifra la llave privada, comprueba que sea la del certificado y guarda el PKCS#12 (paso 2/2)
		/// </summary>
		private void BPkcs122Ok_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TUtil v=new TUtil();
			Cursor=Cursors.WaitCursor;
			System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate=new System.Security.Cryptography.X509Certificates.X509Certificate2(v.LoadFile(this.TPanelPkcs121Certificate.Text));
			System.Security.Cryptography.RSACryptoServiceProvider Key=new TPkcs10().GetPrivateKey(v.LoadFile(this.TPanelPkcs121Private.Text),this.TPanelPkcs122Secret.Text);
			if (Key==null)
			{
				Warning("La frase de seguridad no corresponde a la llave privada",this.TPanelPkcs122Secret);
				return ;
			}
			System.Security.Cryptography.RSAParameters Public=((System.Security.Cryptography.RSA)Certificate.PublicKey.Key).ExportParameters(false);
			System.Security.Cryptography.RSAParameters Private=Key.ExportParameters(false);
			TDer der=new TDer();
			if (!der.CompareArray(Public.Modulus,Private.Modulus) || !der.CompareArray(Public.Exponent,Private.Exponent))
			{
				Warning("La llave privada no corresponde al certificado",this.TPanelPkcs121Private);
				return ;
			}
			byte[] Pfx=System.Security.Cryptography.X509Certificates.RSACertificateExtensions.CopyWithPrivateKey(Certificate,Key).Export(System.Security.Cryptography.X509Certificates.X509ContentType.Pkcs12,this.TPanelPkcs122Secret.Text);
			Cursor=Cursors.Default;
			FolderBrowserDialog Browser=new FolderBrowserDialog();
			Browser.Description="Seleccione el directorio para guardar el archivo de firma electrónica avanzada";
			if (Browser.ShowDialog(this)==DialogResult.Cancel)
				return ;
			System.String File=Browser.SelectedPath+"\\"+new TPkcs10.TSubject(Certificate.SubjectName.RawData).Curp+".pfx";
			if (!v.SaveFile(File,Pfx))
			{
				Warning("No se pudieron guardar los archivos en "+Browser.SelectedPath,this.TPanelPkcs122Secret);
				return ;
			}
			MessageBox.Show(this,
				"Su archivo de firma electrónica avanzada se guardó en "+File,
				this.AppName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
			FMain_Load(sender,e);
		}
		private void BRenovationLoadData_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ShowStep(this.TRenovationLoadData);
		}
		private void BRevocationAgree_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ShowStep(this.TRenovationInformation);
		}
		private void BRenovationSelect_Click(object sender, System.EventArgs e)
		{
			System.String File=SelectFile("Firma electrónica avanzada (*.pfx)|*.pfx");
			if (File!="")
				this.TRenovationPfx.Text=System.Convert.ToBase64String(new TUtil().LoadFile(File));
		}
		/// <summary>
		/// Abre el pfx con su contraseña y muestra los datos del titular (paso 3/4)
		/// </summary>
		private void BRevocationAnalize_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (this.TRenovationPfx.Text=="")
			{
				Warning("Seleccione su archivo de firma electrónica avanzada (.pfx)",this.TRenovationPfx);
				return ;
			}
			System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate=new TCrypto().InitContext(System.Convert.FromBase64String(this.TRenovationPfx.Text),this.TRenovationPassword.Text);
			if (Certificate==null)
			{
				Warning("La contraseña no corresponde al archivo de firma electrónica avanzada",this.TRenovationPassword);
				return ;
			}
			System.String Name="", Serial="", End="";
			new TUtil().CertificateProperties(Certificate.RawData,ref Name,ref Serial,ref End);
			this.TRenovationUserInformation.Text=String.Format("Información de la persona\r\nNombre: {0}\r\nSerie: {1}\r\nFin de vigencia: {2}",Name,Serial,End);
			ShowStep(this.TRenovationGenerate);
		}
		/// <summary>
		/// Usa una solicitud (.req) ya generada en lugar de crear una nueva
		/// </summary>
		private void BRenovationExternal_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.String File=SelectFile("Solicitud (*.req)|*.req");
			if (File=="")
				return ;
			byte[] Requeriment=new TUtil().LoadFile(File);
			TPkcs10.TSubject Subject=new TPkcs10().DecoPkcs10(Requeriment).Subject;
			this.BRenovationExternal.Tag=Requeriment;
			this.TRenovationUserInformation.Text=String.Format("Solicitud externa\r\nNombre: {0}\r\nCURP: {1}\r\nRFC: {2}",Subject.CommonName,Subject.Curp,Subject.FederalRegistry);
		}
	}
}
