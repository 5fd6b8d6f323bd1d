// Пространства имен ядра, которые подключаются в файлах менеджера данных, но типов для него не содержат.
namespace RALRIRO.SrvKernel.SrvSystem.Communication { }
namespace RALRIRO.SrvKernel.SrvSystem.RemoteInteraction.Packet { }
namespace RALRIRO.SrvKernel.AncillaryCommon { }
namespace RALRIRO.SrvKernel.Proxy { }
namespace RALRIRO.SrvKernel.MinimalLoader { }
namespace RALRIRO.SrvKernel.Entity { }
