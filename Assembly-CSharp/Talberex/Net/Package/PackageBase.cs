/*
 * Abstract, serializable root for IPackage types; the protected constructor means only subclasses
 * can create instances.
 */
using System;
using System.Net.Sockets;

namespace Talberex.Net.Package
{
    //===========================================================================
    //
    // PackageBase
    //
    //===========================================================================
    [System.Serializable()]
    public abstract class PackageBase : IPackage {

        #region Contructor
        protected PackageBase() {
        }
        #endregion
    }
}
