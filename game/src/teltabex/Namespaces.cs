// Namespaces that the game files import and take no type from.
namespace teltabex.consts.command { }
namespace teltabex.consts.window { }
namespace teltabex.widget { }
namespace teltabex.utils { }
namespace teltabex.assistants.events { }
namespace teltabex.assistants.component.helpers { }
namespace bradavik.lib.unison { }
