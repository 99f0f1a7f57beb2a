public class Game {

	// Set when the game is over.
	public static bool flagFinish;
}
