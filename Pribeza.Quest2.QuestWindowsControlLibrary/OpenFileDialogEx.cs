namespace Pribeza.Quest2.QuestWindowsControlLibrary {
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    public class OpenFileDialogEx  : System.ComponentModel.Component {
        const int _MAX_PATH = 1022; // The max buffer size is MAX_PATH - 2 because of some strange reason.

        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if ( components != null ) 	{
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region "Designer generated code"
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region " Declarations "

		[ DllImport ( "user32.dll", EntryPoint = "SendMessageA", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall ) ]
		internal static extern uint SendMessage ( uint Hdc, uint Msg_Const, uint wParam, uint lParam );

		[ DllImport ( "user32.dll", EntryPoint = "FindWindowExA", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall ) ]
		internal static extern uint FindWindowEx ( uint hwndParent, uint hwndChildAfter, string lpszClass, string lpszWindow );

		[ DllImport ( "user32.dll", EntryPoint = "GetParent", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall ) ]
		internal static extern uint GetParent ( uint hWnd );

		[ DllImport ( "ComDlg32.dll", EntryPoint = "GetOpenFileNameW", CharSet = CharSet.Unicode, CallingConvention=CallingConvention.StdCall ) ]
		internal static extern Boolean GetOpenFileName ( ref OpenFileName ofn );

		internal class OpenFileNameFlags {
			public const int ReadOnly = 0x1;
			public const int OverWritePrompt = 0x2;
			public const int HideReadOnly = 0x4;
			public const int NoChangeDir = 0x8;
			public const int ShowHelp = 0x10;
			public const int EnableHook = 0x20;
			public const int EnableTemplate = 0x40;
			public const int EnableTemplateHandle = 0x80;
			public const int NoValidate = 0x100;
			public const int AllowMultiSelect = 0x200;
			public const int ExtensionDifferent = 0x400;
			public const int PathMustExist = 0x800;
			public const int FileMustExist = 0x1000;
			public const int CreatePrompt = 0x2000;
			public const int ShareAware = 0x4000;
			public const int NoReadOnlyReturn = 0x8000;
			public const int NoTestFileCreate = 0x10000;
			public const int NoNetworkButton = 0x20000;
			public const int NoLongNames = 0x40000;
			public const int Explorer = 0x80000;
			public const int NoDereferenceLinks = 0x100000;
			public const int LongNames = 0x200000;
			public const int EnableIncludeNotify = 0x400000;
			public const int EnableSizing = 0x800000;
			public const int DontAddToRecent = 0x2000000;
			public const int ForceShowHidden = 0x10000000;
		}

		internal delegate IntPtr OfnHookProc ( IntPtr hWnd, ushort msg, int wParam, int lParam );

		internal struct OpenFileName {
			public int lStructSize; //The struct size
			public IntPtr hwndOwner; //Handle to owner's window.
			public IntPtr hInstance; //Ignored (used only by templates)
			public IntPtr lpstrFilter; //Pointer to filter buffer
			public IntPtr lpstrCustomFilter; //Ignored
			public int nMaxCustFilter; //Ignored
			public int nFilterIndex; //One-based index of filter
			public IntPtr lpstrFile; //Buffer, returns absolute path
			public int nMaxFile; //should be _MAX_PATH
			public IntPtr lpstrFileTitle; //File name only
			public int nMaxFileTitle; //should be _MAX_PATH
			public IntPtr lpstrInitialDir; //Initial directory
			public IntPtr lpstrTitle; //Dialog window title
			public int Flags; //See OpenFileNameFlags
			public short nFileOffset; //Return zero-based offset to pure filename in lpstrFile
			public short nFileExtension; //Return offset to pure filename's extension in lpstrFile
			public IntPtr lpstrDefExt; //Default extension (if user omits it, Windows takes the first extension from lpstrFilter)
			public int lCustData; //Ignored
			public OfnHookProc lpfnHook; //Ptr. to hook proc. this is a callback function (we use a stub proc)
			public IntPtr lpTemplateName; //Ignored
			public IntPtr pvReserved; //Ignored
			public int dwReserved; //Ignored
			public int FlagsEx; //Ignored
		}

        #endregion

        #region "Fields"
        private System.ComponentModel.Container components = null;

        private string initialDirectory = "";
        private string dialogTitle = "Open...";
        private string extensionFilter = "All Files\0*.*\0\0";
        private int filterIndex = 0;
        private IntPtr ownerWindowHandle = IntPtr.Zero;
        private string fileName = "";
        private string defaultExtension = "";
        
        private uint lastDialogHandle;
        private bool firstDrawMessage;
        #endregion

        #region " Public subs and functions"

        public OpenFileDialogEx( System.ComponentModel.IContainer container )
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add( this );
            this.InitializeComponent();
        }

		public OpenFileDialogEx()
			: base() {
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

        public string FileName {
            get {
                return fileName;
            }
        }		

        public string InitialDirectory {
            get {
                return initialDirectory;
            }
            set {
                initialDirectory = value;
            }
        }

        public string DialogTitle {
            get {
                return dialogTitle;
            }
            set {
                dialogTitle = value;
            }
        }

        public string ExtensionFilter {
            get {
                return extensionFilter;
            }
            set {
                extensionFilter = value;
            }
        }

        public int FilterIndex {
            get {
                return filterIndex;
            }
            set {
                filterIndex = value;
            }
        }

		public DialogResult ShowDialog ( IntPtr ownerWindowHandle ) {
			this.ownerWindowHandle = ownerWindowHandle;
			DialogResult tmpShowDialog = DialogResult.Cancel;
			string sExtFilter = this.extensionFilter;

			//Replace the regular pipe delimited file filter with nulls.
			sExtFilter = sExtFilter.Replace ( "|", "\0" );

			//Make sure the filter is terminated with two NULL chars
			sExtFilter = sExtFilter + "\0";

			//Check to see if there's a default starting directory,
			//if there isn't use the user's pictures folder.
			string existingPath = this.initialDirectory;
			if ( String.IsNullOrEmpty ( existingPath ) ) {
				existingPath = Environment.GetFolderPath ( Environment.SpecialFolder.MyPictures );
			}

			try {
				// allocate the file buffer.
				IntPtr fileBuffer = Marshal.AllocCoTaskMem ( 2048 - 4 );
				IntPtr fileTitleBuffer = Marshal.AllocCoTaskMem ( 2048 - 4 );

				//Just in case ... fill both buffers with a terminating NULL
				byte[] emptyBytes = new byte[ 2046 ];
				Marshal.Copy ( emptyBytes, 0, fileBuffer, 2048 - 4 );
				Marshal.Copy ( emptyBytes, 0, fileTitleBuffer, 2048 - 4 );

				//Initialize the OpenFileName structure
				OpenFileName openInfo = new OpenFileName ();
				openInfo.lStructSize = Marshal.SizeOf ( openInfo );
				openInfo.lpstrFile = fileBuffer;
				openInfo.nMaxFile = OpenFileDialogEx._MAX_PATH;
				openInfo.lpstrFileTitle = fileTitleBuffer;
				openInfo.nMaxFileTitle = OpenFileDialogEx._MAX_PATH;
				openInfo.hwndOwner = this.ownerWindowHandle;
				openInfo.lpstrTitle = Marshal.StringToCoTaskMemUni ( this.dialogTitle );
				openInfo.lpstrInitialDir = Marshal.StringToCoTaskMemUni ( existingPath );
				openInfo.lpstrDefExt = Marshal.StringToCoTaskMemUni ( this.defaultExtension );
				openInfo.lpstrFilter = Marshal.StringToCoTaskMemUni ( sExtFilter );
				openInfo.nFilterIndex = this.filterIndex;

				openInfo.Flags = OpenFileNameFlags.HideReadOnly |	//Hide the read-only check box
					OpenFileNameFlags.EnableHook |		//Use the hook procedure
					OpenFileNameFlags.Explorer |		//Use the Windows Explorer view
					OpenFileNameFlags.FileMustExist |	//Let Windows to check if selected files exist
					OpenFileNameFlags.PathMustExist |	//Let Windows to check if selected paths exist
					OpenFileNameFlags.EnableSizing;		//Allow resizing

				// Set the module handle to null.
				openInfo.hInstance = IntPtr.Zero;

				// Use our stub procedure.
				openInfo.lpfnHook = new OfnHookProc ( MyHookProc );

				// Reset our global declarations before calling the Common Dialog function.
				this.lastDialogHandle = 0;
				this.firstDrawMessage = false;

				// Open the Windows Commmon File Open Dialog.
				// If the GetOpenFileName function returned a value then
				// populate the 'filename' and 'fileTitle' properties.
				// Else the user clicked the Cancel button so assign
				// .Cancel to the return value.
				if ( OpenFileDialogEx.GetOpenFileName ( ref openInfo ) ) {
					this.fileName = Marshal.PtrToStringUni ( openInfo.lpstrFile );
					var fileTitle = Marshal.PtrToStringUni ( openInfo.lpstrFileTitle );

					this.initialDirectory = fileName.Replace ( fileTitle, "" );
					tmpShowDialog = DialogResult.OK;
				}
			}
			catch ( Exception ) {
				//catch exceptions here and don't pass those to client.
				tmpShowDialog = DialogResult.Cancel;
			}

			return tmpShowDialog;
		}

        public Stream OpenFile() {
            Stream myStream = null;
            try {
                myStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch ( Exception ) 	{
            }

            return myStream;
        }
        #endregion

        #region " Private subs"

		public IntPtr MyHookProc ( IntPtr hWnd, ushort msg, int wParam, int lParam ) {
			// Once the dialog has been drawn, switch its file list
			// to thumbnail view, once per dialog window.

			IntPtr returnCode = IntPtr.Zero;
            
        	if (hWnd == IntPtr.Zero) {
				return returnCode;
			}
                    
			switch (msg)
			{
				case 0x000B:
					this.firstDrawMessage = true;
					break;

				case 0x004E: // notification from a file dialog window
					var hwnd = (uint) hWnd.ToInt32 ();
					var parent = GetParent (hwnd);

					if ( this.firstDrawMessage && parent != this.lastDialogHandle ) {
						uint shellDLLDefview = FindWindowEx ( parent, 0, "SHELLDLL_DefView", "" );
						SendMessage ( shellDLLDefview, 0x0111, (uint) 0x702D, 0 );
						this.lastDialogHandle = parent;
						this.firstDrawMessage = false;
					}
					break;
			}

			return returnCode;
		}
        #endregion
    }
}
