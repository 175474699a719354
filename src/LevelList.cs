/// <summary>
/// The level scene names, in play order; ToString gives the name Application.LoadLevel takes.
/// </summary>
public enum LevelList
{
	Act1_Puzzle1,
	Act1_Puzzle2,
	Act1_Puzzle3,
	Act1_Puzzle4,
	Act2_Puzzle1,
	Act2_Puzzle2,
	Act2_Puzzle3,
	Act2_Puzzle4,
	Act3_Puzzle1,
	Act3_Puzzle2,
	Act4_Puzzle1,
	Act4_Puzzle2,
	Act4_Puzzle3,
	Act4_Puzzle4,
	Act5_Puzzle1,
	Act5_Puzzle2,
	Act5_Puzzle3,
	Act5_Puzzle4,
	Act6_Puzzle1,
	Act6_Puzzle2,
	Act6_Puzzle3,
	Act6_Puzzle4,
	Act7_Puzzle1,
	Act7_Puzzle2,
	Act7_Puzzle3,
	Act7_Puzzle4,
	Act7_Puzzle5,
	Act7_Puzzle6,
	Act8_Puzzle1,
	Act8_Puzzle2,
	Act8_Puzzle3,
	Act8_Puzzle4,
	Act8_Puzzle5
}
