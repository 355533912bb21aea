// Namespaces that the role, arena, guide and main screen files import and take no type from.
namespace game.utils { }
namespace game.modules.battle.consts { }
namespace game.modules.battle.events { }
namespace game.modules.task.events { }
namespace game.modules.team.views { }
namespace game.modules.activity.views { }
namespace game.modules.activity.models { }
