/*
 * Creates packet objects of a requested IPackage type by handing the work to
 * ReflectionUtil.Create.
 */
using Flappy.Platform.Util;

namespace Talberex.Net.Package
{
    ///封包上下文
    public class PackageFactory
    {
        #region Contructor
        public PackageFactory()
        {
        }
        #endregion

        public T Create<T>() where T : class, IPackage, new()
        {
            return ReflectionUtil.Create<T>();
        }
    }
}
