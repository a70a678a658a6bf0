/*
 * Windows Forms helpers that make borderless forms draggable by a title label, a shadow label or
 * the form itself, clip a form to a bitmap's shape and fetch small shell icons for files. The drag
 * helpers attach private mouse handlers and keep their context in the control's Tag. That context
 * is either an InternalCmd holding the form and the last press point, or the form itself. The icon
 * helpers convert the path to a short ANSI path and ask SHGetFileInfo for the small system image
 * list and the file's index in it. They then either attach that list to a list view or copy one
 * icon out of it.
 */
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Drawing;
using System.Windows.Forms;

namespace TWindows
{
    public class TWindows
    {
        /// <summary>
        /// Drag state kept in a title label's Tag: the form to move and the press point relative to
        /// the label. Because it is a struct, handlers must write the modified copy back to Tag.
        /// </summary>
        public struct InternalCmd
        {
            public Form frm;
            public int X;
            public int Y;
        };
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SHFILEINFO
        {
            public  IntPtr  hIcon;    // out: icon
            public  int     iIcon;    // out: icon index
            public  int     dwAttributes;    // out: System.Attributes
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
	        public  byte []    szDisplayName;
	        [MarshalAs(UnmanagedType.ByValArray, SizeConst=80)]
	        public  byte []    szTypeName;
        };
        private const int SHGFI_SYSICONINDEX = 0x4000;     // get icon index
        private const int SHGFI_SMALLICON    = 0x000000001; // get small icon

        /// <summary>
        /// The path is passed as an ANSI byte buffer, the form that GetShortPathNameA writes.
        /// </summary>
        [DllImport("Shell32.dll")]
        private static extern IntPtr SHGetFileInfo( byte [] pszPath,                         
                                                int dwFileAttributes, 
                                                out SHFILEINFO psfi,                          
                                                int cbFileInfo,                     
                                                int uFlags);

        private const int LVM_SETIMAGELIST = 0x1003;
        private const int LVSIL_SMALL      = 1;

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Sent with WM_SYSCOMMAND after ReleaseCapture so that the window follows the mouse, as in
        /// a caption drag.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int MOUSE_MOVE    = 0xF012;

        [DllImport("user32.DLL")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

    

        [DllImport("Comctl32.dll")]
        private static extern IntPtr ImageList_GetIcon( IntPtr himl,   
                                                        int i,       
                                                        [MarshalAs(UnmanagedType.U4)] int flags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon( IntPtr hIcon );


        /// <summary>
        /// Fills the 500-byte buffers of the callers, which ignore its return value.
        /// </summary>
        [DllImport("kernel32.dll")]
	    private static extern int GetShortPathNameA(   string lpszLongPath,
                                                        byte [] lpszShortPath,
                                                        int iBuffer);


        /// <summary>
        /// Saves the press point; without storing the copy back into Tag, the move handler would
        /// still see the old point.
        /// </summary>
        private void BTitle_MouseDown( object sender, MouseEventArgs e)
        {
	        Label BTitle = (Label)sender;
	        InternalCmd Miscmd=(InternalCmd)BTitle.Tag;
	        Miscmd.X=e.X;
	        Miscmd.Y=e.Y;
	        BTitle.Tag = Miscmd;
        }

      
        private void BTitle_MouseMove( object sender, MouseEventArgs e)
        {
	        if( e.Button!= MouseButtons.Left ) return;
	        try
	        {
                Label BTitle = ( Label )sender;
		        InternalCmd Miscmd=( InternalCmd )BTitle.Tag;
		        // Moves the form by the offset from the press point. For example, a press at
		        // (10,5) and a pointer now at (14,3) shift the form 4 right and 2 up. A Tag that
		        // is not an InternalCmd is swallowed by the catch.
		        Miscmd.frm.Left=Miscmd.frm.Left+( e.X-Miscmd.X );
		        Miscmd.frm.Top=Miscmd.frm.Top+( e.Y-Miscmd.Y );	
	        }
	        catch{}
        }

        /// <summary>
        /// Hands the drag to Windows instead of moving the form itself; Tag must hold the Form set
        /// by CreateMoverShadowForm.
        /// </summary>
        private void BShadow_MouseMove( object sender,MouseEventArgs e )
        {
	        if( e.Button!=MouseButtons.Left ) return;
	        try
	        {
                Label BShadow = ( Label )sender;
		        Form frm=( Form )BShadow.Tag;
		        ReleaseCapture();
		        SendMessage( frm.Handle, WM_SYSCOMMAND,MOUSE_MOVE,0);	
	        }
	        catch{}
        }

        /// <summary>
        /// Same as the shadow handler, but the sender is the form being dragged.
        /// </summary>
        private void BForm_MouseMove( object sender,MouseEventArgs e )
        {
	        if ( e.Button!=MouseButtons.Left ) return;
	        try
  	        {
                Form frm=( Form )sender;
		        ReleaseCapture();
		        SendMessage( frm.Handle,WM_SYSCOMMAND,MOUSE_MOVE,0 );	
	        }
	        catch{}
        }

        

        /// <summary>
        /// Installs the shell's small system image list as the small image list of the window in
        /// parentHandle, then returns the file's icon index within that list.
        /// </summary>
        public int GetIconSystem( IntPtr parentHandle, string pathFile )
        { 
            byte[] str = new byte[ 500 ];
	        GetShortPathNameA( pathFile, str, str.Length );

	        SHFILEINFO shfi = new SHFILEINFO();
	        shfi.szDisplayName = new byte[ 260 ];
	        shfi.szTypeName    = new byte[ 80 ];

            //todos los iconos del sistema de 16 x16
	        IntPtr hSysImgList =  SHGetFileInfo(	str, 0,out shfi, 592, SHGFI_SYSICONINDEX | SHGFI_SMALLICON );                	

	        SendMessage( parentHandle, LVM_SETIMAGELIST, LVSIL_SMALL, hSysImgList );

	        return shfi.iIcon;
        }

        /// <summary>
        /// Copies the file's small icon out of the system image list and returns it.
        /// </summary>
        public Icon GetIcon( string fileName )
        {
	        byte[] str = new byte[ 500 ];
	        GetShortPathNameA(fileName, str, str.Length);

	        SHFILEINFO shfi  = new SHFILEINFO();
	        shfi.szDisplayName = new byte[ 260 ];
	        shfi.szTypeName    = new byte[ 80 ];

            //todos los iconos del sistema de 16 x16
	        IntPtr hSysImgList =  SHGetFileInfo( str,0,out shfi, 592, SHGFI_SYSICONINDEX | SHGFI_SMALLICON);                	

	        IntPtr hIcon		= ImageList_GetIcon( hSysImgList, shfi.iIcon, 0 );        
            
	        // The clone is made before DestroyIcon releases the native handle created by
	        // ImageList_GetIcon.
	        Icon ico			= ( Icon )Icon.FromHandle( hIcon ).Clone();
	        DestroyIcon( hIcon );
            return ico;
        }

        /// <summary>
        /// Treats the colour of the top-left pixel as transparent and clips the form to all other
        /// pixels. Starting from the full bitmap rectangle, the 1x1 square of each matching pixel
        /// is XORed out. This costs one GetPixel call per pixel, so a 200×100 bitmap makes 20,000
        /// calls.
        /// </summary>
        public void CreateRegionInvisible( Form frm, Bitmap bmp )
        {
	        Region reg = new Region( new Rectangle( 0, 0, bmp.Width, bmp.Height ) );
	        int h = bmp.Height;
	        Color keyColor  = bmp.GetPixel( 0,0 );
	        for( int i = 0; i < h; i++ )
	        {
		        for( int j = 0; j < bmp.Width; j++ )
		        {
			        Color pixColor = bmp.GetPixel( j, i );
			        if( pixColor == keyColor)
			        {
				        Region reg1 =new Region(new Rectangle( j,i,1,1 ));//x,y,width,height
				        reg.Xor( reg1 );
			        }
		        }
	        }
            Graphics g = frm.CreateGraphics();
            reg.ReleaseHrgn( reg.GetHrgn( g ) );
            g.Dispose();
	        frm.Region = ( reg );
        }            

        /// <summary>
        /// Wires BTitle so that dragging it with the left button moves frm; the label's Tag is
        /// overwritten with an InternalCmd.
        /// </summary>
        public void CreateMoverForm( Form frm, Label BTitle )
        {
	        BTitle.MouseDown += new MouseEventHandler( BTitle_MouseDown );
	        BTitle.MouseMove += new MouseEventHandler( BTitle_MouseMove );
	        InternalCmd Miscmd = new InternalCmd();
	        Miscmd.frm = frm;
	        BTitle.Tag = Miscmd;
        }

        /// <summary>
        /// Lets BShadow start a drag through the window manager; its Tag is replaced by frm.
        /// </summary>
        public void CreateMoverShadowForm( Form frm, Label BShadow )
        {
	        BShadow.MouseMove += new MouseEventHandler( BShadow_MouseMove );
            BShadow.Tag = frm;
        }

        /// <summary>
        /// Lets the form's own surface start a drag; Tag is set to the form, though BForm_MouseMove
        /// uses the sender rather than Tag.
        /// </summary>
        public void CreateMoverShadowForm( Form frm )
        {
	        frm.MouseMove += new MouseEventHandler( BForm_MouseMove );
            frm.Tag = frm;
        }
    }
}
