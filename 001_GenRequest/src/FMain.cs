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
			System.String CURP="";
			System.String RFC="";
			System.String Name="";
			TUtil v=new TUtil();
			v.CertificateProperties(Certificate.RawData,ref CURP,ref RFC,ref Name);
			//si aun no se habia creado un requerimiento
			if (this.button1.Tag==null)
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
				TCreateReq Request=new TCreateReq(2048,DerName,Challenge,RPassword,2);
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
					v.SaveFile(Browser.SelectedPath+"\\Renovacion_"+CURP+".key",Request.PrivateKey);
					this.linkLabel46.Text=String.Format("Se ha presentado un error al obtener el certificado digital de {0}.\nPor favor verifique con su agente certificador para obtener su certificado",CURP);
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
					v.SaveFile(Browser.SelectedPath+"\\Renovacion_"+CURP+".key",Request.PrivateKey);
					v.SaveFile(Browser.SelectedPath+"\\Renovacion_"+CURP+".cer",System.Convert.FromBase64String(Response.bas64Certificate));
					this.linkLabel46.Text=String.Format("Una solicitud a nombre de {0}, se ha generado satisfactoriamente\nSeleccione Verificación y creación de archivo electrónica avanda para unir su par de llaves",CURP);
					Cursor=Cursors.Default;
				}
			}
			else
			{
				//firmar el requerimiento para permitir la generación de certificado
				byte[] Requeriment=(byte[])this.button1.Tag;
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
				v.SaveFile(Browser.SelectedPath+"\\Renovacion_"+CURP+".cer",System.Convert.FromBase64String(Response.bas64Certificate));
				this.linkLabel46.Text=String.Format("Un certificado a nombre de {0}, se ha generado satisfactoriamente. Seleccione Verificacion y creacion de archivo electrónica avanda para unir su par de llaves",CURP);
				Cursor=Cursors.Default;
			}
			this.linkLabel15.Visible=false;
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
			this.linkLabel15.Visible=false;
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
			this.linkLabel15.Visible=false;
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
	}
}
