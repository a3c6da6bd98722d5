/// <summary>
/// Holds string constants for the game's leaderboard and achievement identifiers: 7 names start
/// with leaderboard_ and 35 start with achievement_. Each value is its constant name in capitals,
/// with any double underscore collapsed to one and _ID appended. For example,
/// leaderboard_space__normal holds LEADERBOARD_SPACE_NORMAL_ID. Because these are const, each value
/// is copied into the calling code when that code compiles, so changing a value means rebuilding
/// its callers.
/// </summary>
public static class OBSANOResources
{
	/// <summary>
	/// Leaderboard names pair a mode, space or race, with a difficulty, normal, hard or ninja,
	/// joined by a double underscore; all six pairings appear in this class.
	/// </summary>
	public const string leaderboard_space__normal = "LEADERBOARD_SPACE_NORMAL_ID";
	public const string achievement_no_money_no_gain = "ACHIEVEMENT_NO_MONEY_NO_GAIN_ID";
	public const string leaderboard_race__normal = "LEADERBOARD_RACE_NORMAL_ID";
	/// <summary>
	/// Some achievements come in pairs where the second name adds out_of_space, as with
	/// achievement_challenging_speed and achievement_ninja_finger.
	/// </summary>
	public const string achievement_challenging_speed_out_of_space = "ACHIEVEMENT_CHALLENGING_SPEED_OUT_OF_SPACE_ID";
	public const string achievement_training_training = "ACHIEVEMENT_TRAINING_TRAINING_ID";
	public const string achievement_freeze = "ACHIEVEMENT_FREEZE_ID";
	public const string achievement_iced_motion = "ACHIEVEMENT_ICED_MOTION_ID";
	public const string achievement_meteoric_finger = "ACHIEVEMENT_METEORIC_FINGER_ID";
	public const string achievement_improving_skills = "ACHIEVEMENT_IMPROVING_SKILLS_ID";
	public const string achievement_lucky_charm = "ACHIEVEMENT_LUCKY_CHARM_ID";
	public const string achievement_treasure_maker = "ACHIEVEMENT_TREASURE_MAKER_ID";
	public const string achievement_swift_finger = "ACHIEVEMENT_SWIFT_FINGER_ID";
	public const string achievement_not_bragging_just_sharing = "ACHIEVEMENT_NOT_BRAGGING_JUST_SHARING_ID";
	public const string achievement_slowing_the_world = "ACHIEVEMENT_SLOWING_THE_WORLD_ID";
	public const string achievement_gambling_addiction = "ACHIEVEMENT_GAMBLING_ADDICTION_ID";
	public const string achievement_flying_finger = "ACHIEVEMENT_FLYING_FINGER_ID";
	public const string achievement_challenging_speed = "ACHIEVEMENT_CHALLENGING_SPEED_ID";
	public const string achievement_iron_finger = "ACHIEVEMENT_IRON_FINGER_ID";
	public const string achievement_come_back_to_life = "ACHIEVEMENT_COME_BACK_TO_LIFE_ID";
	public const string achievement_good_news = "ACHIEVEMENT_GOOD_NEWS_ID";
	public const string achievement_mastering_fingers = "ACHIEVEMENT_MASTERING_FINGERS_ID";
	public const string achievement_armoured_finger = "ACHIEVEMENT_ARMOURED_FINGER_ID";
	public const string achievement_quick_finger = "ACHIEVEMENT_QUICK_FINGER_ID";
	public const string achievement_lightning_finger = "ACHIEVEMENT_LIGHTNING_FINGER_ID";
	public const string achievement_gambling_finger = "ACHIEVEMENT_GAMBLING_FINGER_ID";
	public const string achievement_immortal = "ACHIEVEMENT_IMMORTAL_ID";
	public const string achievement_artificial_intelligence_finger = "ACHIEVEMENT_ARTIFICIAL_INTELLIGENCE_FINGER_ID";
	public const string achievement_first_steps = "ACHIEVEMENT_FIRST_STEPS_ID";
	public const string achievement_i_want_more = "ACHIEVEMENT_I_WANT_MORE_ID";
	public const string leaderboard_race__hard = "LEADERBOARD_RACE_HARD_ID";
	public const string achievement_mineproof_finger = "ACHIEVEMENT_MINEPROOF_FINGER_ID";
	public const string achievement_can_i_buy_the_store = "ACHIEVEMENT_CAN_I_BUY_THE_STORE_ID";
	public const string achievement_ill_have_that_with_fries = "ACHIEVEMENT_ILL_HAVE_THAT_WITH_FRIES_ID";
	public const string leaderboard_space__hard = "LEADERBOARD_SPACE_HARD_ID";
	public const string achievement_ill_take_that = "ACHIEVEMENT_ILL_TAKE_THAT_ID";
	public const string leaderboard_race__ninja = "LEADERBOARD_RACE_NINJA_ID";
	public const string leaderboard_space__ninja = "LEADERBOARD_SPACE_NINJA_ID";
	public const string achievement_hear_me_out = "ACHIEVEMENT_HEAR_ME_OUT_ID";
	public const string achievement_ninja_finger_out_of_space = "ACHIEVEMENT_NINJA_FINGER_OUT_OF_SPACE_ID";
	public const string achievement_a_second_chance = "ACHIEVEMENT_A_SECOND_CHANCE_ID";
	public const string achievement_ninja_finger = "ACHIEVEMENT_NINJA_FINGER_ID";
	/// <summary>
	/// This is the one leaderboard whose name carries neither a mode nor a difficulty.
	/// </summary>
	public const string leaderboard_best_score = "LEADERBOARD_BEST_SCORE_ID";
}
