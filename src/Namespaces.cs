// usingだけが名前を挙げる名前空間
namespace game { }
namespace system { }
namespace progress { }
namespace cs { }
namespace violet { }
namespace UExtension { }
namespace ipmaker.wall { }
namespace com.kayac.unity3d { }
namespace main.ars { }
