// Namespaces of the bag, equip and store (mall) modules that files import and take no type from.
namespace game.modules.bag.commands { }
namespace game.modules.bag.models { }
namespace game.modules.equip.models { }
namespace game.modules.equip.event_handlers { }
namespace game.modules.store.model.vo { }
namespace game.modules.mall.views { }
