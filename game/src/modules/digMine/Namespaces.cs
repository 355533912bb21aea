// Namespaces that the digMine files import and take no type from.
namespace game.core.res { }
