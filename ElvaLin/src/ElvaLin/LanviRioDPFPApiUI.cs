using System;
using System.Runtime.InteropServices;
using RenroVex;
using System.Linq;
using System.Security;

namespace ElvaLin
{
	// Importing the functions from DPFPApiUI.dll.
	public class LanviRioDPFPApiUI : IDisposable
	{
		public const Int32 S_OK = 0, S_FALSE = 1;  // Equivalent of HRESULT type.
		public const UInt32 ERROR_CANCELLED = 0x800704C7;
		public const UInt32 SDIAG_E_CANCELLED = 0x803C0100;
                private const int SizeOfWCHAR = 2; // UNICODE char
                private const int SizeOfDWORD = 4;
                private const string DPFPApiUi = "DPFPApiUI.DLL";

		// Declare managed versions of the functions exported by dpfpapiui.
		[DllImport(DPFPApiUi)]
		protected static extern UInt32 LanviRioInit();

		[DllImport(DPFPApiUi)]
		protected static extern void LanviRioTerm();

		[DllImport(DPFPApiUi)]
		protected static extern UInt32 LanviRioAuthenticate(IntPtr hParentWnd,
			[MarshalAs(UnmanagedType.BStr)] string szCaption,
			[MarshalAs(UnmanagedType.BStr)] string szText,
			[MarshalAs(UnmanagedType.BStr)] string szUserName,
			Int64[] pPolicyArray,
			Int32 nNumPolicyArrayItems,
			[MarshalAs(UnmanagedType.BStr)] string szSecretName,
			ref Int32 puSecretLength,
			ref IntPtr ppSecretBuffer,
			ref Int64 puAuthenticatedCredentials);

		[DllImport(DPFPApiUi)]
		protected static extern UInt32 LanviRioIdentAuthenticate(IntPtr hParentWnd,
			[MarshalAs(UnmanagedType.BStr)] string szCaption,
			[MarshalAs(UnmanagedType.BStr)] string szText,
			[MarshalAs(UnmanagedType.BStr)] string szDefaultUserName,
			Int64[] pPolicyArray,
			Int32 nNumPolicyArrayItems,
			[MarshalAs(UnmanagedType.BStr)] string szSecretName,
			ref Int32 pdwSecretLength,
			ref IntPtr ppSecretBuffer,
			ref IntPtr pszUserName,
			ref Int64 puAuthenticatedCredentials);

		[DllImport(DPFPApiUi)]
		protected static extern UInt32 LanviRioReadAuthPolicy(
			[MarshalAs(UnmanagedType.BStr)] string szUserName,
			ref IntPtr pPolicyArray,
			ref Int32 pnNumPolicyArrayItems);

		// Write a binary large object, for example a password, to secure storage, 
		// if user authenticates
		[DllImport(DPFPApiUi)]
		protected static extern UInt32 LanviRioWriteSecret(
			IntPtr hParentWnd,
			[MarshalAs(UnmanagedType.BStr)] string szCaption,
			[MarshalAs(UnmanagedType.BStr)] string szText,
			[MarshalAs(UnmanagedType.BStr)] string szUserName,
			Int64[] pPolicyArray,
			Int32 nNumPolicyArrayItems,
			[MarshalAs(UnmanagedType.BStr)] string szSecretName,
			Int32 dwSecretLength,
			IntPtr pSecretBuffer,
			ref Int64 puAuthenticatedCredentials);

		// Does the given secret exist for the specified user in the secure storage?
		[DllImport(DPFPApiUi)]
		protected static extern bool LanviRioDoesSecretExist(
			[MarshalAs(UnmanagedType.BStr)] string szUserName,
			[MarshalAs(UnmanagedType.BStr)] string szSecretName);

		[DllImport(DPFPApiUi)]
		protected static extern void LanviRioBufferFree(IntPtr pBuffer);

		// Retrieve language-specific message for a given HRESULT error code.
		// Third parameter, a pointer to the returned message text is of type IntPtr.
		[DllImport(DPFPApiUi)]
		protected static extern UInt32 LanviRioFormatMessage(
			UInt32 hrMessageID,
			[MarshalAs(UnmanagedType.BStr)] string szLanguageID,
			ref IntPtr pszMessageText);

		/*
		 * Fields:
		 *	f_username, f_caption, f_text	Setter/getter for the corresponding properties.
		 *	f_authcredentials		Getter for the AuthenticatedCredentials property. 
		 *	f_authpolicy			Provides setter/getter method for the AuthenticationPolicy property.
		 *	f_hwnd				Provides setter for the ParentWindow property.
		 */
		protected string f_username = "", f_caption = "", f_text = "";
		protected Int64 f_authcredentials = 0;
		protected IDPProAuthPolicy f_authpolicy = null;
		public IntPtr f_hwnd = IntPtr.Zero;

		// Constructor, which calls the LanviRioInit() method of the API.
		// This sets up everything for successful authentication or verification.
		public LanviRioDPFPApiUI()
		{
			LanviRioInit();
		}

		// Destructor equivalent.
		private bool f_disposed = false;
		public void Dispose()
		{
			if ( !f_disposed )
			{
				f_disposed = true;
				LanviRioTerm();
			}
			GC.SuppressFinalize(this);
		}
       
		// Check HRESULT for error. Cancellation returns false, any other failure
		// throws an exception with the message retrieved from the DPFP API.
		public bool Assert(UInt32 hr)
		{
			if (hr == S_OK)
				return true;

			// We treat cancellation by the user as a special case,
			// everything else generates an exception.
			if (ERROR_CANCELLED == hr || SDIAG_E_CANCELLED == hr || S_FALSE == hr)
				return false;

			/*
			 * We have a true error situation. A detailed error message is retrieved
			 * from the DPFP API and then turned into an exception.
			 */
			IntPtr ptrString = IntPtr.Zero;
			LanviRioFormatMessage(hr, null, ref ptrString);
			string s = Marshal.PtrToStringUni(ptrString);
			LanviRioBufferFree(ptrString);
			throw new Exception(s);
		}

		/*
		** Properties
		*/
		public string UserName
		{
			get { return f_username; }
			set	{ f_username = value; }
		}
		public string DialogCaption
		{
			get { return f_caption; }
			set { f_caption = value; }
		}

		public string DialogText
		{
			get { return f_text; }
			set { f_text = value; }
		}
		public Int64 AuthenticatedCredentials
		{
			get { return f_authcredentials; }
		}
		public IntPtr ParentWindow
		{
			set { f_hwnd = value; }
		}
		public IDPProAuthPolicy AuthenticationPolicy
		{
			get { return f_authpolicy; }
			set { f_authpolicy = value; }
		}

		protected bool WriteSecret(string SecretName, string Secret)
		{
			uint hr = 0;
			IntPtr secret = IntPtr.Zero;
			int size = 0;
			try
			{
				if (Secret != null)
				{
					SecureString sstr = new SecureString();
					foreach (char ch in Secret)
					{
						sstr.AppendChar(ch);
					}
					sstr.AppendChar('\0');
					secret = Marshal.SecureStringToCoTaskMemUnicode(sstr);
					size = sstr.Length * SizeOfWCHAR;
				}
				hr = LanviRioWriteSecret(f_hwnd, f_caption, f_text, f_username,
						         f_authpolicy == null ? null : f_authpolicy.Array, 
                                                 f_authpolicy == null ? 0 : f_authpolicy.Count, 
                                                 SecretName,
                                                 size,
                                                 secret, ref f_authcredentials);
			}
			finally
			{
				if (IntPtr.Zero != secret)
				{
					Marshal.ZeroFreeCoTaskMemUnicode(secret);
					secret = IntPtr.Zero;
				}
			}

			return Assert(hr);
		}


		// Read the authentication policy for the specified user.
		public IDPProAuthPolicy ReadPolicy()
		{
			IntPtr ptrPolicyArray = IntPtr.Zero;
			Int32 itemCount = 0;
			UInt32 hr = LanviRioReadAuthPolicy(f_username, ref ptrPolicyArray, ref itemCount);

			/* 
			 * Convert policy array to LanviRioAuthPolicy, a class conforming to the
			 * IDPProAuthPolicy interface.
			 */
			LanviRioAuthPolicy pPolicy = null;
			if (hr == S_OK && ptrPolicyArray != IntPtr.Zero)
			{
				Int64[] policies = new Int64[itemCount];
				Marshal.Copy(ptrPolicyArray, policies, 0, itemCount);
				pPolicy = new LanviRioAuthPolicy();
				pPolicy.Array = policies;
			}

			LanviRioBufferFree(ptrPolicyArray);
			Assert(hr);
			return pPolicy;
		}

        
	}
}
