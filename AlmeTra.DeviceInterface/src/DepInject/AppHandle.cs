/*
 * Gives static access to the device-info parser factory. The first read of DevInfoSlaveFile builds
 * one InterContainer, and that container's constructor asks the CoDeSys component model to fill
 * its injected provider property.
 */
using System;
using _3S.CoDeSys.Core.ComponentModel;

namespace AlmeTra.DeviceInterface.DepInject
{
    public class AppHandle
    {
        private static Lazy<InterContainer> _dependencyInjector = new Lazy<InterContainer>(() => new InterContainer());

        public static IDevInfoSlaveFileParserFactory DevInfoSlaveFile
        {
            get
            {
                // Each read goes through the lazy container and then the provider's Value. A
                // provider left null by injection makes this line throw.
                return _dependencyInjector.Value.DevInfoSlaveFileProvider.Value;
            }
        }
    }

    public class InterContainer : IDependencyInjectable
    {
        public InterContainer()
        {
            _3S.CoDeSys.Core.ComponentModel.ComponentModel.Singleton.InjectDependencies(this, GetType());
        }

        public void InjectionComplete()
        {
        }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IDevInfoSlaveFileParserFactory> DevInfoSlaveFileProvider { get; private set; }
    }
}
