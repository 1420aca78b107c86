// The Config folders are namespaces, so `Constants.X` and its siblings do not resolve through
// `using Mystic.Config;`. These aliases give every file the names it writes.
global using Constants = Mystic.Config.Constants;
global using ClassConstants = Mystic.Config.ClassConstants;
global using Archives = Mystic.Config.Archives;
global using BundleMapping = Mystic.Config.BundleMapping;
global using BgmList = Mystic.Config.BgmList;
