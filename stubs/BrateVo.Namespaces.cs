// Stand-in for namespaces of outside libraries that the records import but use nothing from.
namespace BrateVo.Bcl.Types { }
namespace BrateVo.Bcl.Runtime { }
namespace BrateVo.Drama { }
namespace BrateVo.Drama.Remoting { }
