/*
 * Reports whether a dungeon result is a game clear, a game over or one of three escape outcomes;
 * all other values give false.
 */
namespace BrateVo.DotRike {
	public static class DungeonResultTypeExtensions {
		public static bool IsNormalResult(this DungeonResultType type) {
			return type == DungeonResultType.GameClear
				|| type == DungeonResultType.GameOver
				|| type == DungeonResultType.EscapeWithAllItems
				|| type == DungeonResultType.EscapeWithOnlyEquipments
				|| type == DungeonResultType.EscapeWithOnlyWeaponAndShield;
		}
	}
}
