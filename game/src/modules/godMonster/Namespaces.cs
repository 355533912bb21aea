// Namespaces that the ghost and godMonster files import and take no type from.
namespace game.modules.bag.models { }
namespace game.modules.equip.models { }
namespace game.modules.mall.views { }
namespace game.modules.config.models.util { }
namespace game.modules.mail.commands { }
namespace game.modules.pvp.commands { }
namespace game.modules.dungeon.commands { }
namespace game.modules.vip.constants { }
