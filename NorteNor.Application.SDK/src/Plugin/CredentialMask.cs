/*
 * One bit per credential kind, combinable with OR; Password | Pin gives 0x81. The same 64-bit
 * value travels as a plain ulong in ICredential.Mask and GetCredentialState.
 */
using System;

namespace NorteNor.Application.SDK.Plugin
{
    [Flags]
    public enum CredentialMask : ulong
    {
        None            =      0,

        Password        =    0x1,
        Fingerprint     =    0x2,
        Smartcard       =    0x4,
        Sparekey        =    0x8,
        Face            =   0x10,
        Contactless     =   0x20,

        RecoveryPassword=   0x40,

        Pin             =   0x80,
        Proximity       =  0x100,
        Bluetooth       =  0x200,
        Palm            =  0x400,
        Rsa            =  0x800
    }
}
