/*
 * Wraps the Windows Service Control Manager through Advapi32 P/Invoke so that one named service
 * can be installed, started, stopped, queried and removed, and adds helpers for the registry, RC2
 * and number parsing. Each service method opens its own manager handle and then a service handle
 * by the constructor's name. It makes its call and closes both handles before returning a States
 * value, so no native handle outlives a call. Stop, start and uninstall poll QueryServiceStatus up
 * to ServiceWaitNumber times, ServiceWaitTime ms apart, while the state stays pending. Registry
 * helpers work under HKLM, or HKCU when RegKind says so, swallow exceptions and return an empty
 * string or false; encrypted values are stored as binary RC2 ciphertext with the password bytes as
 * both key and IV.
 */
using Microsoft.Win32;
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace TWindows
{      
    /// <summary>
    /// Holds only the service name and registry path; every operation reopens native handles, so
    /// one instance can be reused for any number of calls, including after failures.
    /// </summary>
    public class TService
    {
        //SETING SERVICE
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _SERVICE_STATUS
        {
            /// <summary>
            /// Mirrors the native SERVICE_STATUS as seven 4-byte ints; of these fields the methods
            /// here only read dwCurrentState.
            /// </summary>
            public  int dwServiceType;
            public  int dwCurrentState;
            public  int dwControlsAccepted;
            public  int dwWin32ExitCode;
            public  int dwServiceSpecificExitCode;
            public  int dwCheckPoint;
            public  int dwWaitHint;
        }

        /// <summary>
        /// Key name passed to OpenService and CreateService; set once by a constructor.
        /// </summary>
        private string nameService = "";
        /// <summary>
        /// Subkey used by the registry helpers that take no path argument; it stays empty when the
        /// one-argument constructor is used.
        /// </summary>
        private string regPath     = "";
        
        /// <summary>
        /// Result codes shared by the service methods: Good marks success, the No* values tell
        /// which open or create step failed, and Unsoported covers every other failure or unmapped
        /// state.
        /// </summary>
        public enum States    {Running, Stoped, Uninstalled, Unsoported, NoOpenManager, NoCreateService, NoService, Good};
        public enum RegKind   {Local, User};

        /// <summary>
        /// Full-access rights are requested from both the manager and the service, so the opens can
        /// fail with a zero handle when the process lacks sufficient rights.
        /// </summary>
        private const int SC_MANAGER_ALL_ACCESS      = 983103; 
        private const int SERVICE_ALL_ACCESS         = 983551;
        private const int SERVICE_CONTROL_STOP       = 1;
        private const int SERVICE_WIN32_OWN_PROCESS  = 0x10;
        private const int SERVICE_INTERACTIVE_PROCESS= 0x100;

	    private const int SERVICE_ERROR_IGNORE  = 0;
	    private const int SERVICE_ERROR_NORMAL  = 1;
	    private const int SERVICE_AUTO_START    = 2; 
	    private const int SERVICE_DEMAND_START  = 3;

	    private const int SERVICE_STOPPED       = 1;
	    private const int SERVICE_START_PENDING = 2;
	    private const int SERVICE_STOP_PENDING  = 3;
	    private const int SERVICE_RUNNING       = 4;

	    /// <summary>
	    /// Polling budget of five waits of 1000 ms, so stop and start wait about five seconds at
	    /// most before reporting the last state read.
	    /// </summary>
	    private const int ServiceWaitTime		= 1000;        
	    private const int ServiceWaitNumber	    = 5;

		/// <summary>
		/// Every call here passes null for both names, which opens the manager of the local machine
		/// and its active database.
		/// </summary>
		[DllImport( "Advapi32.dll" )]
	    private static extern IntPtr OpenSCManager( string lpMachineName, 
			                                        byte[]lpDatabaseName, 
			                                        int dwDesiredAccess );

	    /// <summary>
	    /// InstallService always passes null or zero for the load order group, tag id and
	    /// dependencies.
	    /// </summary>
	    [DllImport( "Advapi32.dll" )]
         private static extern IntPtr CreateService( IntPtr hSCManager,                                                     
                                                  string lpServiceName,
                                                  string lpDisplayName,
                                                  int dwDesiredAccess,
                                                  int dwServiceType,
                                                  int dwStartType,
                                                  int dwErrorControl,
                                                  string lpBinaryPathName,
                                                  byte[] lpLoadOrderGroup,
                                                  IntPtr lpdwTagId,
                                                  byte[]lpDependencies,
                                                  string lpServiceStartName,
                                                  string lpPassword );

	    // OpenService
	    [DllImport( "Advapi32.dll" )]
	    private static extern IntPtr OpenService( IntPtr hSCManager, string lpServiceName,  int dwDesiredAccess );
        //INVIA EL CODIGO DE OPERACION A UN SERVICIO.
	    [DllImport( "Advapi32.dll" )]
	    private static extern bool ControlService( IntPtr hService,  int dwControl,  out _SERVICE_STATUS serviceStatus );
	    // INFORMA EL ESTADO ACTUAL DE UN SERVICIO 
	    [DllImport( "Advapi32.dll" )]
	    private static extern bool QueryServiceStatus( IntPtr hService,out _SERVICE_STATUS lpServiceStatus );
	    //INICIA UN SERVICIO.
	    [DllImport( "Advapi32.dll" )]
	    private static extern bool StartService( IntPtr hService,int dwNumServiceArgs,   byte[] lpServiceArgVectors );
	    //ELIMINA UN SERVICIO EN EL ADMINISTRADOR DE SERVICIOS. 
	    [DllImport( "Advapi32.dll" )]
	    private static extern bool DeleteService( IntPtr hService );      
	    //CIERRA UN HANDLE(IDENTIFICADOR DE UN OBJETO) A UN OBJETO DE SERVICIO.
	    [DllImport( "Advapi32.dll" )]
	    private static extern int CloseServiceHandle( IntPtr hSCObject);
        
        /// <summary>
        /// Body of the thread started by StopService: sends the stop control and waits while the
        /// state is stop pending, reporting nothing; if either open fails it just returns.
        /// </summary>
        private void OnStop()
        {
	        IntPtr hSCM = OpenSCManager(null,null,SC_MANAGER_ALL_ACCESS );
	        if( hSCM.Equals( IntPtr.Zero ) ) return;

            IntPtr hService = OpenService( hSCM, nameService, SERVICE_ALL_ACCESS);
	        if( hService.Equals(IntPtr.Zero ) )
	        {
		        CloseServiceHandle( hSCM );
		        return;
	        }
	        _SERVICE_STATUS  ss= new  _SERVICE_STATUS ();
	        // If the stop control is refused, for example because the service is already stopped,
	        // the wait is skipped and the handles are closed at once.
	        if( ControlService( hService, SERVICE_CONTROL_STOP, out ss ) )
	        {
                for ( int i = 0; i < ServiceWaitNumber; i++ )
                {                   

                    Thread.Sleep( ServiceWaitTime );
			
                    // A failed query keeps the loop going; it ends early only on a successful read
                    // that is no longer stop pending. For example, a service that has stopped by
                    // the second check ends the loop at i = 1 after 2 s.
                    if( QueryServiceStatus( hService,out ss ) )
				        if( ss.dwCurrentState != SERVICE_STOP_PENDING ) break;						
                }                
	        }

	        CloseServiceHandle( hService );
	        CloseServiceHandle( hSCM );
        }

        //INSTALL SERVICE    

	    public TService( string nameService )
        {
            // Registry helpers without an explicit path then use an empty regPath.
            this.nameService=nameService;
        }

        /// <summary>
        /// Binds the service name and also the subkey used by the GetString and SetString overloads
        /// that take no path.
        /// </summary>
        public TService( string nameService, string regPath )
        {
            this.nameService=nameService;
            this.regPath    =regPath;
        }

        /// <summary>
        /// Registers the service without starting it; the new handle is only checked and closed.
        /// graphics adds the interactive flag, autoStart picks automatic over on-demand start, and
        /// showError picks normal over ignored error control. user and password are handed to
        /// CreateService as the account and its password.
        /// </summary>
        public TService.States InstallService( string displayName, string commandLine, string user, string password, bool autoStart, bool showError , bool graphics)
        {
	        IntPtr hSCM = OpenSCManager(null,null,SC_MANAGER_ALL_ACCESS);
	
		    if( hSCM.Equals( IntPtr.Zero ) )
		            return States.NoOpenManager;

            // With graphics true the type is 0x10 | 0x100 = 0x110; with false it is 0x10.
            int typeModul= graphics?SERVICE_WIN32_OWN_PROCESS | SERVICE_INTERACTIVE_PROCESS:SERVICE_WIN32_OWN_PROCESS;
	        int comStart = autoStart?SERVICE_AUTO_START:SERVICE_DEMAND_START;
            int error    = showError?SERVICE_ERROR_NORMAL:SERVICE_ERROR_IGNORE;
	        IntPtr hService = CreateService(  hSCM,
                                              nameService,
										      displayName,										
										      SERVICE_ALL_ACCESS,        //deseo de acceso al servicio
										      typeModul,
                                              comStart,
										      error,										 
										      commandLine,
                                            	null,
                                            	IntPtr.Zero,
                                            	null,
                                            	user,
                                            	password);
	        // Creation fails, for example, when a service with this name already exists; only the
	        // manager handle is open then.
	        if( hService.Equals( IntPtr.Zero ) )
	        {
		        CloseServiceHandle( hSCM );
		        return States.NoCreateService;
	        }
	        CloseServiceHandle( hService );
	        CloseServiceHandle( hSCM );
	        return States.Good;
        }

        //UNINSTALL SERVICE
        public States UninstallService()
        {
            // Stops the service with the same wait as OnStop, but synchronously, then deletes it.
            // Returns NoService when it cannot be opened, Unsoported when DeleteService fails and
            // Good otherwise.
            IntPtr hSCM = OpenSCManager( null, null, SC_MANAGER_ALL_ACCESS );
            if ( hSCM.Equals(IntPtr.Zero))
                return States.NoOpenManager;

            IntPtr hService = OpenService( hSCM, nameService, SERVICE_ALL_ACCESS );        
            if ( hService.Equals( IntPtr.Zero) )
            {
                CloseServiceHandle( hSCM );
                return States.NoService;
            }

            _SERVICE_STATUS stat = new _SERVICE_STATUS ();
	
            // A refused stop does not block removal; DeleteService is still attempted afterwards.
            if (ControlService ( hService, SERVICE_CONTROL_STOP, out stat ) )
	        {
                for ( int i = 0; i < ServiceWaitNumber; i++ )
                {
                    Thread.Sleep( ServiceWaitTime );
				    if ( QueryServiceStatus( hService,out stat ))
					    if ( stat.dwCurrentState!=SERVICE_STOP_PENDING ) break;                   
                }
            }

            // DeleteService marks the service for removal; the manager removes it once all handles
            // to it, including the one closed below, are released.
            bool ok = DeleteService( hService );

            CloseServiceHandle( hService );
            CloseServiceHandle( hSCM );

            if ( ok == false )
                return States.Unsoported;
            else
                return States.Good;
        }

        /// <summary>
        /// Starts the service with no arguments and waits while the state is start pending; the
        /// result is Good only when the last state read is running.
        /// </summary>
        public States StartService()
        {
            IntPtr hSCM = OpenSCManager( null, null, SC_MANAGER_ALL_ACCESS );

            if ( hSCM.Equals( IntPtr.Zero ) )
                return States.NoOpenManager;

            IntPtr hService = OpenService( hSCM, nameService, SERVICE_ALL_ACCESS );
            if ( hService.Equals( IntPtr.Zero ) )
            {
                CloseServiceHandle( hSCM );
                return States.NoService;
            }

            _SERVICE_STATUS stat = new _SERVICE_STATUS ();
            // This call resolves to the private native StartService taking a handle, a count and a
            // byte array, not to this method. If the start is refused, the status is still read
            // once in the else branch, so a service that is already running reports Good.
            if ( StartService( hService, 0, null ) )
            {
                for ( int i = 0; i < ServiceWaitNumber; i++ )
                {
                    Thread.Sleep( ServiceWaitTime );
                    if ( QueryServiceStatus( hService, out stat ) )
                        if ( stat.dwCurrentState != SERVICE_START_PENDING ) break;
                }
            }       
            else
                QueryServiceStatus( hService, out stat );

            CloseServiceHandle( hService );
            CloseServiceHandle( hSCM );

            // stat starts zeroed, so when every query fails dwCurrentState is 0 and the result is
            // Unsoported. A service still start pending after five seconds also gives Unsoported.
            if ( stat.dwCurrentState != SERVICE_RUNNING )
                return States.Unsoported;
            else
                return States.Good;
        }

        /// <summary>
        /// Runs OnStop on a new thread and returns at once, so the caller gets no result and the
        /// stop may still be pending; StatusService can check it later.
        /// </summary>
        public void StopService()
        {
            Thread oThread=new  Thread( new  ThreadStart( OnStop ) );

            oThread.Start();              
        }

        /// <summary>
        /// True only when both the manager and the service open with full access, so missing rights
        /// also read as the service not existing.
        /// </summary>
        public bool ExistService()
        {
            IntPtr hSCM= OpenSCManager( null, null, SC_MANAGER_ALL_ACCESS );
	        if ( hSCM.Equals(IntPtr.Zero ) ) return false;

            IntPtr hService = OpenService( hSCM, nameService, SERVICE_ALL_ACCESS);
	        if ( hService.Equals( IntPtr.Zero ) )
	        {
		        CloseServiceHandle( hSCM );
		        return false;
	        }
	        CloseServiceHandle( hService );
	        CloseServiceHandle( hSCM );

	        return true;  
        }

        /// <summary>
        /// Maps the current state to Stoped or Running. A service that cannot be opened gives
        /// Uninstalled. Pending or other states, a failed query and a manager that cannot be opened
        /// all give Unsoported.
        /// </summary>
        public States StatusService()
        {
            IntPtr hSCM = OpenSCManager( null, null, SC_MANAGER_ALL_ACCESS );
            if ( hSCM.Equals( IntPtr.Zero ) )
                return States.Unsoported;

            IntPtr hService = OpenService( hSCM, nameService, SERVICE_ALL_ACCESS );
            if ( hService.Equals( IntPtr.Zero ) )
            {
                CloseServiceHandle( hSCM );
                return States.Uninstalled;
            }

            _SERVICE_STATUS ss = new _SERVICE_STATUS();
            bool ok = QueryServiceStatus( hService, out ss );


            CloseServiceHandle( hService );
            CloseServiceHandle( hSCM );

            if ( ok == false )
                return States.Unsoported;

            if ( ss.dwCurrentState == SERVICE_STOPPED ) return States.Stoped;
            if ( ss.dwCurrentState == SERVICE_RUNNING ) return States.Running;            

            return States.Unsoported;
        } 

		//REGISTRY
        public string GetString( string regPath, string name )
        {
            // Reads from the given HKLM subkey; the parameter hides the regPath field.
            try
            {
                // A missing key or value makes OpenSubKey or GetValue return null, and the
                // resulting exception is caught, so any miss yields an empty string; values that
                // are not strings come back through ToString.
                return   Microsoft.Win32.Registry.LocalMachine.OpenSubKey( regPath ).GetValue( name ).ToString();
            }
            catch {}
	        return "";
        }       

        public string GetString( string name)
        {
            try
            {
                // Same as the two-argument overload, but it reads under the regPath field.
                return Microsoft.Win32.Registry.LocalMachine.OpenSubKey( regPath ).GetValue( name ).ToString();
            }
            catch { }
	        return "";
        }

        /// <summary>
        /// vector serves as both key and IV. The provider's default CBC mode and PKCS7 padding
        /// apply, so 5 data bytes encrypt to 8 and 8 data bytes to 16.
        /// </summary>
        public byte[] RC2Encrypt( byte [] vector,byte[] data)
        {
	        RC2CryptoServiceProvider rd = new RC2CryptoServiceProvider();
	        ICryptoTransform de = rd.CreateEncryptor(vector,vector );

	        return de.TransformFinalBlock( data,0,data.Length);	
        }

        /// <summary>
        /// Inverse of RC2Encrypt, which needs the same vector; exceptions from TransformFinalBlock
        /// are not caught here.
        /// </summary>
        public byte[] RC2Decrypt( byte [] vector,byte[] data)
        {
	        RC2CryptoServiceProvider rd = new RC2CryptoServiceProvider();
	        ICryptoTransform de         = rd.CreateDecryptor( vector,vector );

	        return de.TransformFinalBlock( data, 0, data.Length );
        }

        /// <summary>
        /// Reads a binary value written by the encrypting SetString from HKLM under regPath,
        /// decrypts it with password as key and IV, and decodes the result as UTF-8. An empty name,
        /// a null password, a missing value or a value that is not a byte array gives an empty
        /// string, because the failed cast is caught.
        /// </summary>
        public string GetString( string name,byte [] password )
        {
	        if( name=="" || password==null) return "";

	        byte[] dbyt=null;
            try
	        {		
                dbyt=( byte[] )Microsoft.Win32.Registry.LocalMachine.OpenSubKey( regPath ).GetValue( name );
	        }
	        catch{}

	        if( dbyt==null ) return "";

	        RC2CryptoServiceProvider rd = new RC2CryptoServiceProvider();
	        ICryptoTransform de         = rd.CreateDecryptor( password, password );

            return Encoding.UTF8.GetString( de.TransformFinalBlock( dbyt,0,dbyt.Length ) ); ;
        }       

        /// <summary>
        /// Reads a string from HKCU or HKLM under regPath; a missing key or a value that is not a
        /// string is caught, and a null result becomes an empty string.
        /// </summary>
        public string GetString( RegKind regKind, string name )
        {
	        string val="";
	        try
	        {
                // These are two separate ifs, but with the two RegKind values only one of them
                // matches.
                if( regKind == TService.RegKind.User )
		        val=( string ) Microsoft.Win32.Registry.CurrentUser.OpenSubKey( regPath ).GetValue( name );
		        if ( regKind == TService.RegKind.Local) 
		       val=( string ) Microsoft.Win32.Registry.LocalMachine.OpenSubKey( regPath ).GetValue( name );
	        }
	        catch{}

	        val=val==null?"":val;

	        return val;
        }

        /// <summary>
        /// Encrypts value as UTF-8 with RC2 under password and stores the ciphertext as a binary
        /// value in HKLM under regPath. Returns name on success and an empty string on failure or
        /// on an empty name or null password.
        /// </summary>
        public string SetString( string name, string value, byte[] password )
        {

	        if( name=="" || password == null ) return "";
	        // An empty value is stored as a plain empty string, so a later GetString(name,
	        // password) fails the byte[] cast and also returns an empty string.
	        if ( value=="" ) return SetString( name, value );
	        byte[] str=Encoding.UTF8.GetBytes( value );

	        RC2CryptoServiceProvider rd = new RC2CryptoServiceProvider();
	        ICryptoTransform de         = rd.CreateEncryptor( password, password );
	        // Example: a 3-character ASCII value is 3 UTF-8 bytes and pads to one 8-byte block.
	        byte[] db                   = de.TransformFinalBlock( str, 0, str.Length );

	        try
	        {
                
		        ( Microsoft.Win32.Registry.LocalMachine.CreateSubKey( regPath ) ).SetValue( name, db );
		        return name;
	        }

	        catch { }
	        return "";
        }

        /// <summary>
        /// Writes a string into the given HKLM subkey, creating the subkey when needed; this
        /// overload returns a bool, while the other setters return name or an empty string.
        /// </summary>
        public bool SetString( string regPath, string name, string val )
        {
	        try
	        {
                Microsoft.Win32.Registry.LocalMachine.CreateSubKey( regPath).SetValue( name, val );
		        return true;
	        }
	        catch {}
	        return false;
        }
 
        /// <summary>
        /// Uses the regPath field; CreateSubKey opens the subkey when it already exists. Returns
        /// name on success, so callers can test for an empty result.
        /// </summary>
        public string SetString( string name, string val )
        {
	        try
	        {
                Microsoft.Win32.Registry.LocalMachine.CreateSubKey( regPath ).SetValue( name, val );
		        return name;
	        }
	        catch{}
	        return "";
        }

        /// <summary>
        /// Writes to HKLM or HKCU under regPath, creating the subkey when needed, and returns name
        /// when the write succeeds.
        /// </summary>
        public string SetString( RegKind regKind, string name, string val)
        {
	        try
	        {
                if ( regKind == TService.RegKind.Local ) 
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey( regPath ).SetValue( name, val );
                if ( regKind == TService.RegKind.User  ) 
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey( regPath ).SetValue( name, val );
		        return name;
	        }
	        catch { }
	        return "";
        }

        /// <summary>
        /// Returns defaultVal for null, non-numeric or out-of-range text; for example, "12a" and
        /// "3000000000" both give defaultVal.
        /// </summary>
        public int StrToInt( string strInt,int defaultVal)
        {
	        try
	        {
                return int.Parse( strInt );
	        }
	        catch {}
	        return defaultVal;
        }

        public Int64 StrToLong( string strLong,Int64 defaultVal )
        {
	        try
	        {
                return Int64.Parse( strLong );
	        }
	        catch {}
	        return defaultVal;
        }

        /// <summary>
        /// Parsing follows the current culture, so "1.5" can fail and yield defaultVal where the
        /// decimal separator is a comma.
        /// </summary>
        public double StrToDouble( string strDouble, double defaultVal )
        {
	        try
	        {
                return double.Parse( strDouble );
	        }
	        catch {}
	        return defaultVal;
        }

        /// <summary>
        /// Appends a timestamp line, the text and a "-o-" separator to pathLog, creating the file
        /// when needed; any I/O error is ignored.
        /// </summary>
        public void SaveReport( string pathLog, string str )
        {
	        try
	        {
		        // Written as ASCII, so characters outside that range are replaced when saved.
		        using ( StreamWriter sw = new StreamWriter( pathLog, true, Encoding.ASCII ) )
		        {
			        DateTime fecha  = DateTime.Now;
			        // The fields are not zero-padded, so the time 09:04:07 is written as 9:4:7.
			        sw.WriteLine( "{0}/{1}/{2}-{3}:{4}:{5}", fecha.Day, fecha.Month, fecha.Year, fecha.Hour, fecha.Minute, fecha.Second );
			        sw.WriteLine( str );
			        sw.WriteLine( "-o-" );
			        sw.Close();		
		        }
	        }
	        catch{}
        }
    }
}
