// Namespaces that the platform files import and take no type from.
namespace game.service.consts { }
