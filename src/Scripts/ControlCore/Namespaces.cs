namespace Route_State { }
namespace GAME { }
namespace CoreAttribute { }
namespace TransformAttribute { }
namespace EternalRouteUtility { }
