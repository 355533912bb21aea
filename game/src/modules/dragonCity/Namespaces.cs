// Namespaces that the dragon city files import and take no type from.
namespace game.modules.drawDragon.model { }
namespace game.service.business { }
