// Namespaces the scripts only import (using) and take nothing from: empty stand-ins, so the
// imports resolve. The SDKs behind them are not part of this build.
namespace Soomla { }
namespace Soomla.Store { }
namespace Soomla.Profile { }
namespace com.adjust.sdk { }
namespace GoogleMobileAds.Api { }
namespace EasyMobile { }
namespace AdvancedInputFieldPlugin { }
namespace Stores { }
namespace UnityEngine.Events { }
namespace UnityEngine.EventSystems { }
namespace UnityEngine.Purchasing.Security { }
