// Namespaces of the bag, equip and store modules that files import and take no type from.
namespace game.modules.bag.commands { }
namespace game.modules.equip.event_handlers { }
namespace game.modules.store.model.vo { }
