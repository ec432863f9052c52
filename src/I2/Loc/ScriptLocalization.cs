/*
 * Gives each localized term a static string property whose getter calls Get with a fixed key, and
 * Get forwards every argument unchanged to LocalizationManager.GetTranslation. Nothing is cached
 * here, so each read performs a fresh lookup and reflects whatever language is current at that
 * moment. Property names are the keys with spaces turned into underscores, so RESUME_GAME asks for
 * "RESUME GAME".
 */
namespace I2.Loc
{
	public static class ScriptLocalization
	{
		/// <summary>
		/// Shared lookup behind every property below; callers that need a right-to-left line limit,
		/// parameter substitution under localParametersRoot or a specific overrideLanguage must
		/// call Get directly, since each property passes only its term.
		/// </summary>
		public static string Get (string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers=true, bool applyParameters=false, UnityEngine.GameObject localParametersRoot=null, string overrideLanguage=null) { return LocalizationManager.GetTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot, overrideLanguage); }
	 
		/// <summary>
		/// Like every property here, CANCEL uses Get's defaults: FixForRTL true, no line-length
		/// limit, RTL numbers ignored, no parameters applied and no override language.
		/// </summary>
		public static string CANCEL { get { return Get("CANCEL"); } } 
		public static string SCORE { get { return Get("SCORE"); } } 
		public static string SOLVE { get { return Get("SOLVE"); } } 
		public static string SOLVED { get { return Get("SOLVED"); } } 
		public static string TIME { get { return Get("TIME"); } } 
		/// <summary>
		/// The string passed is the key itself, not the property name, so keys containing spaces
		/// are reached through names that use underscores.
		/// </summary>
		public static string RESUME_GAME { get { return Get("RESUME GAME"); } } 
		public static string ABORT_GAME { get { return Get("ABORT GAME"); } } 
		public static string OK { get { return Get("OK"); } } 
		public static string GAME_PAUSED { get { return Get("GAME PAUSED"); } } 
		public static string SAVE_GAME { get { return Get("SAVE GAME"); } } 
		public static string SAVE_ERROR { get { return Get("SAVE ERROR"); } } 
		public static string PLAY { get { return Get("PLAY"); } } 
		public static string LOAD_GAME { get { return Get("LOAD GAME"); } } 
		public static string LOADING_ERROR { get { return Get("LOADING ERROR"); } } 
		public static string ABORT_CHALLENGE { get { return Get("ABORT CHALLENGE"); } } 
		public static string PLAY_MORE { get { return Get("PLAY MORE"); } } 
		public static string BUY { get { return Get("BUY"); } } 
		public static string CLOSE { get { return Get("CLOSE"); } } 
		public static string PURCHASE { get { return Get("PURCHASE"); } } 
		public static string WATCH_A_VIDEO { get { return Get("WATCH A VIDEO"); } } 
		public static string CHOOSE_PROFILE { get { return Get("CHOOSE PROFILE"); } } 
		public static string WATCH_DEMO { get { return Get("WATCH DEMO"); } } 
		/// <summary>
		/// Mixed-case keys such as "Congratulation" are passed exactly as written, with no case
		/// change applied in this class.
		/// </summary>
		public static string Congratulation { get { return Get("Congratulation"); } } 
		public static string Sunday { get { return Get("Sunday"); } } 
		public static string Septemper { get { return Get("Septemper"); } } 
		public static string COINS { get { return Get("COINS"); } } 
		/// <summary>
		/// GAMES and Games, and likewise COINS and Coins, pass different key strings, so each pair
		/// can resolve to separate translations.
		/// </summary>
		public static string GAMES { get { return Get("GAMES"); } } 
		public static string All { get { return Get("All"); } } 
		public static string Currency { get { return Get("Currency"); } } 
		public static string CHANGE_GAME { get { return Get("CHANGE GAME"); } } 
		public static string OVERRITE { get { return Get("OVERRITE"); } } 
		public static string Games { get { return Get("Games"); } } 
		public static string Coins { get { return Get("Coins"); } } 
		public static string ONLY { get { return Get("ONLY"); } } 
		public static string REWARD_ERROR { get { return Get("REWARD ERROR"); } } 
		/// <summary>
		/// The key is the property name with its underscores turned back into spaces, passed letter
		/// for letter as the property spells it.
		/// </summary>
		public static string Restartded_game_with_same_deal { get { return Get("Restartded game with same deal"); } } 
		public static string Wait_a_moment { get { return Get("Wait a moment"); } } 
		public static string NO { get { return Get("NO"); } } 
		public static string YES { get { return Get("YES"); } } 
		public static string RENAME_PLAYER { get { return Get("RENAME PLAYER"); } } 
		public static string OPTIONS { get { return Get("OPTIONS"); } } 
		public static string SWITCH_PLAYER { get { return Get("SWITCH PLAYER"); } } 
		public static string SIGN_UP { get { return Get("SIGN UP"); } } 
		public static string RESULT { get { return Get("RESULT"); } } 
		public static string LEVEL { get { return Get("LEVEL"); } } 
		public static string ALREADY_SOLVED_WORD { get { return Get("ALREADY SOLVED WORD"); } } 
		public static string USER_STATISTICS { get { return Get("USER STATISTICS"); } } 
		public static string ACHIEVEMENTS { get { return Get("ACHIEVEMENTS"); } } 
		public static string GAME_INFO { get { return Get("GAME INFO"); } } 
		public static string LEADERBOARDS { get { return Get("LEADERBOARDS"); } } 
		public static string LOCK_CARDS { get { return Get("LOCK CARDS"); } } 
		public static string Not_enough_coins { get { return Get("Not enough coins"); } } 
		public static string PLAYER { get { return Get("PLAYER"); } } 
		public static string Winner { get { return Get("Winner"); } } 
		public static string Draw { get { return Get("Draw"); } } 
		public static string Privacy_Policy { get { return Get("Privacy Policy"); } } 
		public static string Privacy_Short { get { return Get("Privacy Short"); } } 
		public static string Read_More { get { return Get("Read More"); } } 
		public static string More_Coins { get { return Get("More Coins"); } } 
		public static string Log_in { get { return Get("Log in"); } } 
		public static string Logout { get { return Get("Logout"); } } 
		public static string Money { get { return Get("Money"); } } 
		/// <summary>
		/// Lowercase keys such as "spin" and "collect" are passed unchanged as well; for a term
		/// with no entry, the result is whatever GetTranslation returns for it.
		/// </summary>
		public static string spin { get { return Get("spin"); } } 
		public static string collect { get { return Get("collect"); } } 
	}
}
