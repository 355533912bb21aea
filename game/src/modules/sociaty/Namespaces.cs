// Namespaces that the sociaty files import and take no type from.
namespace game.modules.restrict { }
namespace game.service.model { }
namespace game.modules.sociaty.views.tlp { }
namespace game.common.ui { }
