using System;
using RenroVex;
using System.Runtime.InteropServices;
using System.Linq;
using System.Security;

namespace ElvaLin
{
	/*
	 * This class provides the authentication calls
	*/
	public class LanviRioAuthenticate : LanviRioDPFPApiUI, IDPProAuthenticate
	{
		// # Name: Authenticate()
		// # Description: Authenticate a user to determine which identities can be
		// # serviced on the Windows client.
		// # Returns true if the authentication succeeds.
		// # Returns false if the authentication was canceled by the user.
		// # Throws an exception if the authentication failed.
		public bool Authenticate()
		{
			/* Call DPFPApiUi.DLL to perform authentication without a secret.
			 */
			uint hr = 0;
			Int32 secretlength = 0;
			IntPtr secret = IntPtr.Zero;
			try
			{
				hr = LanviRioDPFPApiUI.LanviRioAuthenticate(f_hwnd, f_caption, f_text, f_username,
						 f_authpolicy == null ? null : f_authpolicy.Array,
						 f_authpolicy == null ? 0 : f_authpolicy.Count, null,
						 ref secretlength, ref secret, ref f_authcredentials);
			}
			finally
			{
				// We are responsible for deallocating the secret value that is returned to us by DPFPApiUI.
				if (IntPtr.Zero != secret)
				{
					LanviRioDPFPApiUI.LanviRioBufferFree(secret);
					secret = IntPtr.Zero;
				}
			}
	        
			return Assert(hr); // Check HRESULT value, throw exception or return normally.
		}
       
		// # Name: AuthenticateReadSecret()
		// # Description: Authenticate a user and read the secret back into memory if authentication
		// # succeeds and the user has access to the secure secret
		// # Returns true if the authentication succeeds and the secret was read successfully.
		// # Returns false if the authentication was canceled by the user.
		// # Throws an exception if the authentication failed.
		// # Parameter SecretName: Name of the new secret to read.
		// # Parameter Secret: The actual secret that is read.
		public bool AuthenticateReadSecret(string SecretName, ref string Secret)
		{
			/* Call DPFPApiUi.DLL to perform authentication and read the secret.
			 */
			uint hr = 0;
			Int32 secretlength = 0;
			IntPtr secret = IntPtr.Zero;
			try
			{
				hr = LanviRioDPFPApiUI.LanviRioAuthenticate(f_hwnd, f_caption, f_text, f_username,
						 f_authpolicy == null ? null : f_authpolicy.Array,
						 f_authpolicy == null ? 0 : f_authpolicy.Count, SecretName,
						 ref secretlength, ref secret, ref f_authcredentials);

				/* 
				 * Retrieve the secret from its pointer, then truncate the zero termination.
				 */
				if (hr == S_OK && IntPtr.Zero != secret)
				{
					Secret = Marshal.PtrToStringUni(secret, secretlength/2);
					if (Secret.ElementAt(Secret.Length - 1) == '\0')
						Secret = Secret.Remove(Secret.Length - 1);
				}

			}
			finally
			{
				// We are responsible for deallocating the secret value that is returned to us by DPFPApiUI.
				if (IntPtr.Zero != secret)
				{
					LanviRioDPFPApiUI.LanviRioBufferFree(secret);
					secret = IntPtr.Zero;
				}
			}

			return Assert(hr); // Check HRESULT value, throw exception or return normally.
		}
	
		// # Name: AuthenticateWriteSecret()
		// # Description: Authenticate a user and write a secret if authentication succeeds
		// # Returns true if the authentication succeeds and the secret was written successfully.
		// # Returns false if the authentication was canceled by the user.
		// # Throws an exception if the authentication failed.
		// # Parameter SecretName: Name of the new secret to write.
		// # Parameter Secret: The actual secret that will be written.
		public bool AuthenticateWriteSecret(string SecretName, string Secret)
		{
			return WriteSecret(SecretName, Secret);
		}
	
		// # Name: SecretExists
		// # Description: This function checks whether a secret exists in the secure store.
		// # Returns true if the secret exists.
		public bool SecretExists(string SecretName)
		{
			if (!LanviRioDPFPApiUI.LanviRioDoesSecretExist(f_username, SecretName))
				return false;
			return true;
		}

		// # Name: ReadAdminAuthPolicy()
		// # Description: This function returns an admin policy for a username.
		// # Returns the admin policy.
		// # Throws an exception if there is an error.
		public IDPProAuthPolicy ReadAdminAuthPolicy()
		{
			return ReadPolicy();
		}
	}
}
