// The host's part: the room's puzzle controllers (siblings of RoomController on its object) and
// the room objects that only they use.
using UnityEngine;

public partial class Scene
{
	static readonly string[] PuzzlePaths = {
		"hidokei/hidokei_bo", "hidokei/hidokei_futa", "LoftUnBake/kikori_futa",
		"glass_osake/glass1/osake", "glass_osake/glass2/osake", "glass_osake/glass3/osake", "glass_osake/glass4/osake",
	};

	partial void AddRoomControllers()
	{
		foreach (string p in PuzzlePaths) Ensure(room.transform, p);
		for (int i = 1; i <= 9; i++) Add(Ensure(room.transform, "LoftUnBake/mogura" + i).gameObject, typeof(Mogura));
		Add(room, typeof(HidokeiController));
		Add(room, typeof(KikoriController));
		Add(room, typeof(GlassOsakeController));
	}
}
