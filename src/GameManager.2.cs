/*
 * Declares the pause-state, game-mode and hoop-side enums these scripts share.
 */
using UnityEngine;
public enum gameCondition {Paused, Unpaused, Gameover}
public enum gameMode {Free, Timed, Tutorial}
public enum hoopSide {Left, Right}
