using System;
using System.Collections;

namespace RenroVex
{
    public class LanviRioCredentialType
    {
		// LanviRioCredentialType

        public const int UNKNOWN     = 0x00000000;

        public const int PASSWORD    = 0x00000001;
        public const int FINGERPRINT = 0x00000002;
        public const int SMARTCARD   = 0x00000004;
	    public const int FACE        = 0x00000010;
	    public const int CONTACTLESS = 0x00000020;
	    public const int PIN         = 0x00000080;

	    public const int PROXIMITY   = 0x00000100;
	    public const int BLUETOOTH   = 0x00000200;
    }

    // # Name: IDPProAuthPolicy
    // #
    // # Description: This interface defines a policy which describes the
    // # credential combinations which are acceptable for a particuar operation.
    // # This typically accompanies an authentication request to describe to 
    // # an approver what they should ask for from the person requesting access. 
    // # When a credential combination matches a policy, it provides full authentication 
    // # of the generator of those credentials.

    // # This interface derives from IEnumerator and IEnumerable, standard CLR interfaces
    // # (more information available in .NET documenation).
    public interface IDPProAuthPolicy : IEnumerator, IEnumerable
    {
        // Add and remove policy credentials from the list
        void Add(long credentials);
        void Remove(long credentials);
        void Clear();

        // Number of policy credentials in the list
		int Count 
		{
			get;
		}

        // Gets or sets a policy credential by index of the list.
        long this[int index]
        {
            get;
            set;
        }

        // Gets or sets the array representation of credentials in Policy
        long[] Array
        {
            get;
            set;
        }
    }

	// # Name: IDPProAuthenticate
	// #
	// # Description: This interface provides methods for authenticating users.
	// # The authentication can succeed or fail. If an error occurs, an exception
	// # is thrown. If the authentication is canceled by pressing the Cancel button
	// # in the UI, the methods return false.
    public interface IDPProAuthenticate
    {
        // Sets the user name for authentication (if you don't set a user name, the default accounts are used)
		string UserName
		{
			get;
			set; 
		}

        // Sets the caption of the authentication dialog
		string DialogCaption
		{
			get;
			set;
		}

        // Sets the text of the authentication dialog
		string DialogText
		{
			get;
			set;
		}

        // Retrieve the credentials that were authenticated as part of this request
		long AuthenticatedCredentials
		{
			get;
		}

        // Sets the parent window for the authentication dialog, can be IntPtr.Zero
		IntPtr ParentWindow
		{
			set;
		}

        // Sets or gets an authentication policy (only needed if you want to use a
        // policy other than the user's default or the administrator's default) 
		IDPProAuthPolicy AuthenticationPolicy
		{
			get;
			set;
		}

        // # Name: Authenticate()
        // # Description: Authenticate a user to determine which identities can be
        // # serviced on the Windows client.
        // # Returns true if the authentication succeeds.
        // # Returns false if the authentication was canceled by the user.
        // # Throws an exception if the authentication failed.
        bool Authenticate();

        // # Name: AuthenticateReadSecret()
        // # Description: Authenticate a user and read the secret back into memory if authentication
        // # succeeds and the user has access to the secure secret
        // # Returns true if the authentication succeeds and the secret was read successfully.
        // # Returns false if the authentication was canceled by the user.
        // # Throws an exception if the authentication failed.
        // # Parameter SecretName: Name of the new secret to read.
        // # Parameter Secret: The actual secret that is read.
        bool AuthenticateReadSecret(string SecretName, ref string Secret);

        // # Name: AuthenticateWriteSecret()
        // # Description: Authenticate a user and write a secret if authentication succeeds
        // # Returns true if the authentication succeeds and the secret was written successfully.
        // # Returns false if the authentication was canceled by the user.
        // # Throws an exception if the authentication failed.
        // # Parameter SecretName: Name of the new secret to write.
        // # Parameter Secret: The actual secret that will be written.
        bool AuthenticateWriteSecret(string SecretName, string Secret);

        // # Name: SecretExists
        // # Description: This function checks whether a secret exists in the secure store.
        // # Returns true if the secret exists.
        bool SecretExists(string SecretName);

        // Gets the authentication policy of the administrator; this is used
        // for administator-specified policy and is for development/debugging
        // purposes only.
        IDPProAuthPolicy ReadAdminAuthPolicy();
    }

	// # Name: IDPProAuthIdentify
	// #
	// # Description: This interface provides methods for identification of users.
	// # If an error occurs, an exception is thrown. If the authentication is
	// # canceled by pressing the Cancel button in the UI, the methods return false.
	public interface IDPProAuthIdentify
	{
        //  Sets the user name for authentication (if you don't set a user name, the default accounts are used)
		string UserName
		{
			get;
			set;
		}

        // Sets the caption of the authentication dialog
		string DialogCaption
		{
			get;
			set;
		}

        // Sets the text of the authentication dialog
		string DialogText
		{
			get;
			set;
		}

        // Retrieve the credentials that were authenticated as part of this request
		long AuthenticatedCredentials
		{
			get;
		}

        // Sets the parent window for the authentication dialog, can be IntPtr.Zero
		IntPtr ParentWindow
		{
			set;
		}

        // Sets or gets an authentication policy (only needed if you want to use a
        // policy other than the user's default or the administrator's default) 
		IDPProAuthPolicy AuthenticationPolicy
		{
			get;
			set;
		}

		// # Name: AuthenticatedUserName
		// #
		// # Description: User name for accepted credential of the user that
		// # was successfully recognized as a part of IdentifyAuthenticate or
		// # IdentifyReadSecret call.
		string AuthenticatedUserName
		{
			get;
		}

        // # Name: IdentifyAuthenticate()
        // # Description: Authenticate a user to determine which identities can be
        // # serviced on the Windows client.
        // # Returns true if the authentication succeeds.
        // # Returns false if the authentication was canceled by the user.
        // # Throws an exception if the authentication failed.
        bool IdentifyAuthenticate();

        // # Name: IdentifyReadSecret()
        // # Description: Authenticate a user and read the secret back into memory if authentication
        // # succeeds and the user has access to the secure secret
        // # Returns true if the authentication succeeds and the secret was read successfully.
        // # Returns false if the authentication was canceled by the user.
        // # Throws an exception if the authentication failed.
        // # Parameter SecretName: Name of the new secret to read.
        // # Parameter Secret: The actual secret that is read.
        bool IdentifyReadSecret(string SecretName, ref string Secret);
 
        // # Name: IdentifyWriteSecret()
        // # Description: Authenticate a user and write a secret if authentication succeeds
        // # Returns true if the authentication succeeds and the secret was written successfully.
        // # Returns false if the authentication was canceled by the user.
        // # Throws an exception if the authentication failed.
        // # Parameter SecretName: Name of the new secret to write.
        // # Parameter Secret: The actual secret that will be written.
        bool IdentifyWriteSecret(string SecretName, string Secret);
  
        // # Name: SecretExists
        // # Description: This function checks whether a secret exists in the secure store.
        // # Returns true if the secret exists.
        bool SecretExists(string SecretName);

        // Gets the authentication policy of the administrator; this is used
        // for administator-specified policy and is for development/debugging
        // purposes only.
        IDPProAuthPolicy ReadAdminAuthPolicy();
    }
}
