/*
 * Advances every enabled human by one tick of a per-human state machine. All state sits in
 * parallel arrays indexed by human number, with HumanMode as the state code. Mode 0 picks a goal
 * and path, mode 1 walks, and mode 2 works at the desk. Desk work builds up HumanDrawProcess until
 * it launches a "ball" that adds to AnimeDevPara or StudioData. Most other modes play timed
 * animation scripts. After the mode blocks the loop runs the ball, effect and page-flip timers,
 * smooths the drawn position and moves the chair. The mode blocks are plain sequential ifs, so a
 * mode set earlier in a pass can run its later block in the same tick.
 */
using bririlin.unity.form;
using UnityEngine;
using UnityEngine.UI;

namespace form {
	public partial class MyFormBase : FormBase {

	#region マス

	/// <summary>
	/// Visits indices 0 to HumanMax-1 and skips any human whose HumanEnabled is 0 or less.
	/// AnimeDevHuman is cleared here and raised once for each human that reaches the development
	/// branch of mode 2 (AnimeDevNow &gt; 0, HumanTime &gt;= 10). After the call it holds that
	/// number for this pass.
	/// </summary>
	public void RunHumanMove() {
		// DebugCode is overwritten with a marker at each stage, so its value records the last
		// stage this method reached.
		DebugCode = 700;
		AnimeDevHuman = 0;
		for ( int a = 0; a < HumanMax ; a++ ) {		DebugCode = 710;
			if ( HumanEnabled[ a ] > 0 ) {				DebugCode = 711;
				// While HumanStop is above zero, the whole state machine below is skipped. The
				// ball-wait countdown and the chair code after the block still run.
				if ( HumanStop[ a ] > 0 ) {
					HumanStop[ a ]--;
				}
				// HumanBallWait is the delay set when an effect ball is launched (28 or 36 ticks).
				// When it runs out outside effect mode 2, drawing progress restarts at 1 and a
				// page flip begins.
				if ( HumanBallWait[ a ] > 0 ) {
					HumanBallWait[ a ]--;
					if ( HumanBallWait[ a ] == 0 && HumanEffectMode[ a ] != 2 ) {
						HumanDrawProcess[ a ] = 1;
						HumanDrawMekuri[ a ] = 1;
					}
				}
				if ( HumanStop[ a ] == 0 ) {
					int b, c;
					// Stays -1 (no new path) unless mode 0 chooses a destination below.
					int goalPoint = -1;
					if ( HumanMode[ a ] == 0 ) {
						// その場所にいて...
						if ( HumanNowPoint[ a ] == HumanDesk[ a ] ) {
							// A human already at its desk is sent to point 200; anyone else is
							// made visible and sent back to their desk.
							goalPoint = 200;
						}
						else {
							// その場所に移動する
							ObjecVisible[ HumanObjec[ a ] ] = 1;
							goalPoint = HumanDesk[ a ];
						}
						// HumanNextGoal is a one-shot override that wins over both choices above
						// and is cleared once used. It is set for colleague visits and for mode
						// 14.
						if ( HumanNextGoal[ a ] >= 0 ) {
							goalPoint = HumanNextGoal[ a ];
							HumanNextGoal[ a ] = -1;
						}
					}
					int[] path;
					if ( goalPoint >= 0 ) {
						HumanGoalPoint[ a ] = goalPoint;
						// When SearchGoal2 finds no route it returns null. The human stays in mode
						// 0, and the same goal is tried again on the next tick.
						path = SearchGoal2( HumanNowPoint[ a ], HumanGoalPoint[ a ] );
						if ( path == null ) {
							Print( "たどり着けない " + a + " " + HumanNowPoint[ a ] + "," + HumanGoalPoint[ a ] );
						}
						else {
							// Leaving a real desk (below OfficeDeskMax) starts the chair wobble
							// sequence handled at the end of the loop.
							if ( HumanNowPoint[ a ] == HumanDesk[ a ] && HumanDesk[ a ] < OfficeDeskMax ) {
								// Starts the chair wobble, which is stepped at the end of the
								// loop.
								HumanChairTime[ a ] = 1;
							}
							// The path is copied into this human's own list, and walking starts at
							// entry 0.
							HumanPNow[ a ] = 0;
							HumanPMax[ a ] = path.Length;
							// HumanPList[a] must hold at least path.Length entries, or this copy
							// overruns it.
							for ( b = 0; b < HumanPMax[ a ]; b++ ) {
								HumanPList[ a ][ b ] = path[ b ];
							}
							NextTarget( HumanPList[ a ][ HumanPNow[ a ] ], a, 1 );
							// The heading is taken after NextTarget, so it points from the current
							// position toward whatever HumanPX/HumanPY hold at that moment.
							HumanDegree[ a ] = ( short ) Atan2( HumanX[ a ], HumanY[ a ], HumanPX[ a ], HumanPY[ a ] );
							// Because mode 1 is checked next, RunHumanWalk already runs in this
							// same tick.
							HumanMode[ a ] = 1;
						}
					}
					DebugCode = 712;
					if ( HumanMode[ a ] == 1 ) {
						RunHumanWalk( a );
					}
					int actionRoll, ballRoll, nouryoku;
					if ( HumanMode[ a ] == 2 ) {
						// Mode 2 is desk work. HumanTime counts ticks in this mode, and tick 1
						// sets the seated frame.
						HumanTime[ a ]++;
						if ( HumanTime[ a ] == 1 ) {
							HumanAnime[ a ] = 41;
						}
						// Local snapshot of whether development is underway. It picks between the
						// idle animation and the work logic below.
						int animeDevNow = 0;
						if ( AnimeDevNow > 0 ) {
							animeDevNow = 1;
						}
						DebugCode = 713;
						// An idle action is rolled only when Rndm(100) returns 0 and no ball is
						// flying or waiting. During development it also needs stamina at 50 or
						// below.
						if ( Rndm( 100 ) <= 0 && HumanBallTime[ a ] == 0 && HumanBallWait[ a ] == 0 ) {
							if ( AnimeDevNow == 0 || ( AnimeDevNow > 0 && ZyuminTairyokuNow[ HumanZyumin[ a ] ] <= 50 ) ) {
								DebugCode = 714;
								// Resetting HumanTime here also holds off the development work
								// below for 10 ticks, since that code needs HumanTime >= 10.
								HumanTime[ a ] = 0;
								actionRoll = Rndm( 100 );
								// actionRoll 0-10 tries to visit a colleague, 11-25 switches to mode 3,
								// 26-45 to mode 4, 46-99 to mode 5.
								if ( actionRoll <= 10 ) {
									// Visiting needs the visitor itself to be unlocked. TList is a
									// shared scratch list, rebuilt here with every other enabled
									// human whose HumanSyurui is 0.
									if ( HumanMeetLock[ a ] == 0 ) {
										TListMax = 0;
										for ( b = 0; b < HumanMax; b++ ) {
											if ( HumanEnabled[ b ] > 0 && HumanSyurui[ b ] == 0 && b != a ) {
												TList[ TListMax++ ] = b;
											}
										}
										if ( TListMax > 0 ) {
											b = TList[ Rndm( TListMax ) ];
											// The random partner must be unlocked, not walking and
											// at its desk. The visitor then drops to mode 0 with
											// the partner's desk as its next goal, so pathfinding
											// starts on the next tick. The partner's lock is
											// raised so nobody else visits it; mode 12 lowers it
											// again.
											if ( HumanMeetLock[ b ] == 0 && HumanMode[ b ] != 1 && HumanNowPoint[ b ] == HumanDesk[ b ] ) {
												HumanMode[ a ] = 0;
												HumanMeetMode[ a ] = 1;
												HumanNextGoal[ a ] = HumanDesk[ b ];
												HumanMeetZyumin[ a ] = HumanZyumin[ b ];
												HumanMeetLock[ b ]++;
											}
										}
									}
								}
								else if ( actionRoll <= 25 ) {
									// Roll 11-25 starts the mode 3 script, and its speech bubble
									// shows only when no development is underway.
									HumanMode[ a ] = 3;
									if ( animeDevNow == 0 ) {
										CallFuki( 0, 2, 0, 40, HumanObjec[ a ] );
									}
								}
								else if ( actionRoll <= 45 ) {
									HumanMode[ a ] = 4;
								}
								else {
									HumanMode[ a ] = 5;
								}
							}
						}
						DebugCode = 715;
						// With no development, the seated frames alternate every 40 ticks. For
						// example, HumanTime 80 shows 41 and HumanTime 120 shows 40.
						if ( animeDevNow == 0 ) {
							if ( HumanTime[ a ] % 80 == 0 ) {
								HumanAnime[ a ] = 41;
							}
							else
								if ( HumanTime[ a ] % 80 == 40 ) {
									HumanAnime[ a ] = 40;
								}
						}
						else {
							// HumanMode is checked again because the roll above may have just
							// moved this human out of mode 2.
							if ( HumanMode[ a ] == 2 ) {
								DebugCode = 716;
								if ( HumanTime[ a ] >= 10 ) {
									// Animation priority: a running effect comes first, then a
									// flying mode-2 ball, and only otherwise normal drawing
									// progress.
									if ( HumanEffectTime[ a ] > 0 ) {
										if ( HumanEffectMode[ a ] == 1 || HumanEffectMode[ a ] == 2 ) {
											// HumanTempAnime steps through DrawAnime at 4 ticks
											// per frame and wraps once it passes 4 *
											// DrawAnime.Length. From an effect time of 38 (38 / 2
											// = 19) the frame stays on 43.
											HumanTempAnime[ a ]++;
											HumanAnime[ a ] = 43;
											if ( HumanTempAnime[ a ] > 4 * DrawAnime.Length ) {
												HumanTempAnime[ a ] = 0;
											}
											HumanAnime[ a ] = ( short ) ( 43 + DrawAnime[ HumanTempAnime[ a ] / 4 % DrawAnime.Length ] );
											if ( HumanEffectTime[ a ] / 2 >= 19 ) {
												HumanAnime[ a ] = 43;
											}
										}
									}
									else
										if ( HumanBallMode[ a ] == 2 && HumanBallTime[ a ] > 0 ) {
											// A mode-2 ball animates only after its wait has
											// expired. It uses 3 ticks per frame until
											// HumanBallTime reaches 60, then changes frame every
											// tick.
											if ( HumanBallWait[ a ] == 0 ) {
												HumanTempAnime[ a ]++;
												if ( HumanBallTime[ a ] < 60 ) {
													if ( HumanTempAnime[ a ] > 3 * DrawAnime.Length ) {
														HumanTempAnime[ a ] = 0;
													}
													HumanAnime[ a ] = ( short ) ( 43 + DrawAnime[ HumanTempAnime[ a ] / 3 % DrawAnime.Length ] );
												}
												else {
													if ( HumanTempAnime[ a ] > 2 * DrawAnime.Length ) {
														HumanTempAnime[ a ] = 0;
													}
													HumanAnime[ a ] = ( short ) ( 43 + DrawAnime[ HumanTempAnime[ a ] / 1 % DrawAnime.Length ] );
												}
											}
										}
										else {
											// Drawing costs stamina: a 1-in-6 chance per tick to
											// lose 1. Stamina never drops below 1 here.
											if ( Rndm( 6 ) == 0 ) {
												ZyuminTairyokuNow[ HumanZyumin[ a ] ]--;
											}
											if ( ZyuminTairyokuNow[ HumanZyumin[ a ] ] < 1 ) {
												ZyuminTairyokuNow[ HumanZyumin[ a ] ] = 1;
											}
											if ( HumanDrawMekuri[ a ] == 0 && AnimeDevStopTime == 0 ) {
												// This event is tried only during a page-free tick,
												// and only when all of the following hold:
												// EventCall[2] has passed 15 day widths, a 3% roll
												// succeeds, Shikin is at least 1000, and the mode is
												// not 5.
												if ( EventCall[ 2 ] > TimeDayWidth * 15 && Rndm( 100 ) < 3 && Shikin >= 1000 && AnimeDevMode != 5 ) {
													c = 0;
													for ( b = 0; b < HumanMax; b++ ) {
														if ( HumanEnabled[ b ] > 0 ) {
															// Since && binds tighter than ||, this means: next
															// goal is 40, or walking toward 40, or already in
															// mode 14. Any match blocks the event, so only one
															// human at a time is sent to point 40.
															if ( HumanNextGoal[ b ] == 40 || ( HumanMode[ b ] == 1 && HumanGoalPoint[ b ] == 40 || HumanMode[ b ] == 14 ) ) {
																c = 1;
															}
														}
													}
													if ( c == 0 ) {
														EventCall[ 2 ] = 0;
														// Rndm(3) <= 1 picks mode 14, otherwise mode 15. The
														// drawing code below still runs this tick, and the
														// mode 14/15 block further down also starts this
														// tick.
														if ( Rndm( 3 ) <= 1 ) {
															HumanMode[ a ] = 14;
														}
														else {
															HumanMode[ a ] = 15;
														}
														HumanTime[ a ] = 0;
													}
												}
												// Normal drawing animates at 5 ticks per frame,
												// using the same wrap rule as above.
												HumanAnime[ a ] = 43;
												if ( HumanTempAnime[ a ] > 5 * DrawAnime.Length ) {
													HumanTempAnime[ a ] = 0;
												}
												HumanAnime[ a ] = ( short ) ( 43 + DrawAnime[ HumanTempAnime[ a ] / 5 % DrawAnime.Length ] );
												if ( AnimeDevMode == 3 ) {
													HumanTempAnime[ a ]++;
													// In AnimeDevMode 3, progress is gained when
													// AnimeDevPara[4] + 4 beats a Rndm(50) roll, or
													// always once AnimeDevPara[4] is at least 14.
													if ( AnimeDevPara[ 4 ] + 4 >= Rndm( 50 ) || AnimeDevPara[ 4 ] >= 14 ) {
														// Gain is 10 + (para 0 + para 3 / 3) / 10 + Rndm(3).
														// For example, para 0 = 60 and para 3 = 30 give 10 +
														// 70 / 10 = 17, plus the random part.
														b = 10 + ( ZyuminParaNow_( HumanZyumin[ a ], 0 ) + ZyuminParaNow_( HumanZyumin[ a ], 3 ) / 3 ) / 10 + Rndm( 3 );
														HumanDrawProcess[ a ] += b;
													}
													// At 600 this launches a single plain ball with
													// index 6 and starts a page flip. Setting
													// HumanDrawProcess to -1 holds it until the flip
													// sets it back to 1.
													if ( HumanDrawProcess[ a ] >= 600 ) {
														HumanDrawProcess[ a ] = -1;
														HumanTempAnime[ a ] = 0;
														HumanEffectMode[ a ] = 0;
														HumanEffectTime[ a ] = 0;
														HumanBallMode[ a ] = 0;
														HumanBallNumber[ a ] = 1;
														HumanDrawMekuri[ a ] = 1;
														HumanBallTime[ a ] = 1;
														HumanBallIndex[ a ] = 6;
													}
												}
												else
													if ( AnimeDevNow < AnimeDevMax ) {
														HumanTempAnime[ a ]++;
														// Outside mode 3, progress is gained on most ticks
														// (Rndm(10) <= 8), but only while no ball is flying
														// or waiting.
														if ( HumanBallTime[ a ] == 0 && HumanBallWait[ a ] == 0 && Rndm( 10 ) <= 8 ) {
															b = 10 + ( ZyuminParaNow[ HumanZyumin[ a ] ][ 0 ] + ZyuminParaNow[ HumanZyumin[ a ] ][ 3 ] / 3 ) / 10 + Rndm( 3 );
															HumanDrawProcess[ a ] += b;
														}
														DebugCode = 717;
														// At 700 a ball is launched for a random index from
														// 0 to 3.
														if ( HumanDrawProcess[ a ] >= 700 ) {
															HumanDrawProcess[ a ] = -1;
															HumanBallTime[ a ] = 1;
															HumanBallIndex[ a ] = ( sbyte ) Rndm( 4 );
															// In mode 5, the index is redrawn from the
															// parameters that are still below the SigotoPara
															// target for AnimeDevSigoto. If every target is met,
															// the first roll stands.
															if ( AnimeDevMode == 5 ) {
																TListMax = 0;
																for ( b = 0; b < 4; b++ ) {
																	if ( AnimeDevPara[ b ] < SigotoPara[ AnimeDevSigoto ][ b ] ) {
																		TList[ TListMax++ ] = b;
																	}
																}
																if ( TListMax > 0 ) {
																	HumanBallIndex[ a ] = ( sbyte ) TList[ Rndm( TListMax ) ];
																}
															}
															DebugCode = 718;
															ballRoll = Rndm( 100 );
															// nouryoku is the worker's ability for the chosen index and
															// ballRoll a 0-99 roll; together they choose plain, multi
															// or special (effect) balls. Higher ability unlocks
															// larger counts and effect modes.
															nouryoku = CallNouryoku( HumanZyumin[ a ], HumanBallIndex[ a ] );
															DebugCode = 71800;
															HumanEffectMode[ a ] = 0;
															HumanEffectTime[ a ] = 0;
															// Example: nouryoku 20 with ballRoll 70 falls in the
															// 16-27 tier and under 93. That gives effect 1, ball
															// mode 1 and 3 + Rndm(2) points.
															if ( nouryoku <= 15 ) {
																DebugCode = 71810;
																HumanBallMode[ a ] = 0;
																HumanBallNumber[ a ] = 1;
																if ( ballRoll <= 20 ) {
																	HumanBallNumber[ a ] = 2;
																}
															}
															else
																if ( nouryoku <= 27 ) {
																	DebugCode = 71820;
																	if ( ballRoll <= 50 ) {
																		HumanBallMode[ a ] = 0;
																		HumanBallNumber[ a ] = 1;
																	}
																	else
																		if ( ballRoll <= 93 ) {
																			HumanEffectMode[ a ] = 1;
																			HumanBallMode[ a ] = 1;
																			HumanBallNumber[ a ] = 3 + Rndm( 2 );
																		}
																		else {
																			HumanEffectMode[ a ] = 2;
																			HumanBallMode[ a ] = 2;
																		}
																}
																else
																	if ( nouryoku <= 70 ) {
																		DebugCode = 71830;
																		if ( ballRoll <= 20 ) {
																			DebugCode = 71832;
																			HumanBallMode[ a ] = 0;
																			HumanBallNumber[ a ] = 1 + Rndm( 2 );
																		}
																		else
																			if ( ballRoll <= 65 ) {
																				DebugCode = 71834;
																				HumanBallMode[ a ] = 1;
																				// Rndm((nouryoku - 35) / 8 + 1) grows with ability; for nouryoku =
																				// 67 that is Rndm(5), giving 3..7 points.
																				HumanBallNumber[ a ] = 3 + Rndm( ( nouryoku - 35 ) / 8 + 1 );
																			}
																			else
																				if ( ballRoll <= 85 ) {
																					DebugCode = 71836;
																					HumanEffectMode[ a ] = 1;
																					HumanBallMode[ a ] = 1;
																					HumanBallNumber[ a ] = 4 + Rndm( 6 );
																				}
																				else {
																					DebugCode = 71838;
																					HumanEffectMode[ a ] = 2;
																					HumanBallMode[ a ] = 2;
																				}
																	}
																	else {
																		DebugCode = 71840;
																		if ( ballRoll <= 20 ) {
																			HumanBallMode[ a ] = 0;
																			HumanBallNumber[ a ] = 1 + Rndm( 3 );
																		}
																		else
																			if ( ballRoll <= 65 ) {
																				HumanBallMode[ a ] = 1;
																				// For the top tier, nouryoku 99 gives (99 - 35) / 8
																				// + 1 = 9, so the count is 3 + Rndm(9).
																				HumanBallNumber[ a ] = 3 + Rndm( ( nouryoku - 35 ) / 8 + 1 );
																			}
																			else
																				if ( ballRoll <= 80 ) {
																					HumanEffectMode[ a ] = 1;
																					HumanBallMode[ a ] = 1;
																					HumanBallNumber[ a ] = 6 + Rndm( ( nouryoku - 35 ) / 8 + 1 );
																				}
																				else {
																					HumanEffectMode[ a ] = 2;
																					HumanBallMode[ a ] = 2;
																				}
																	}
															DebugCode = 71850;
															HumanTempAnime[ a ] = 0;
															// Only plain (mode 0) balls start a page flip right
															// away. Effect balls delay their flight with
															// HumanBallWait instead.
															HumanDrawMekuri[ a ] = 1;
															if ( HumanBallMode[ a ] != 0 ) {
																HumanDrawMekuri[ a ] = 0;
															}
															if ( HumanEffectMode[ a ] == 1 ) {
																HumanEffectTime[ a ] = 1;
																HumanBallWait[ a ] = 28;
															}
															if ( HumanEffectMode[ a ] == 2 ) {
																HumanEffectTime[ a ] = 1;
																HumanBallWait[ a ] = 36;
																// An effect-2 ball starts with 0 points, because its
																// count grows while it flies.
																HumanBallNumber[ a ] = 0;
															}
															DebugCode = 719;
															// These rolls can replace the chosen index. Index 4
															// is never used in mode 5. Index 5 is checked last,
															// so it wins over 4 and sends the points to
															// StudioData instead of AnimeDevPara.
															if ( Rndm( 100 ) <= 11 && AnimeDevMode != 5 ) {
																HumanBallIndex[ a ] = 4;
															}
															if ( Rndm( 100 ) <= 10 ) {
																HumanBallIndex[ a ] = 5;
															}
														}
													}
											}
										}
									AnimeDevHuman++;
								}
							}
						}
						// The exhaustion threshold is a percentage of maximum stamina: 40 normally
						// and 10 during development. For example, a maximum of 200 during
						// development gives a threshold of 20.
						b = 40;
						if ( animeDevNow == 1 ) {
							b = 10;
						}
						// Leaving for mode 9 also needs speech slot 1 to be free and no page flip
						// running.
						if ( ZyuminTairyokuNow[ HumanZyumin[ a ] ] <= ZyuminTairyokuMax_( HumanZyumin[ a ] ) * b / 100 && ObjecFukidasiTime[ HumanObjec[ a ] ][ 1 ] == 0 && HumanDrawMekuri[ a ] == 0 ) {
							HumanTime[ a ] = 0;
							HumanMode[ a ] = 9;
						}
					}
					DebugCode = 720;
					// A ball's timer advances only once its wait is over, so effect balls start
					// counting 28 or 36 ticks later than plain ones.
					if ( HumanBallWait[ a ] == 0 ) {
						if ( HumanBallTime[ a ] > 0 ) {
							HumanBallTime[ a ]++;
						}
						if ( HumanBallMode[ a ] == 2 && HumanBallTime[ a ] > 0 ) {
							// A mode-2 ball gains a point with a 1-in-5 chance per tick between
							// ticks 36 and 99. From tick 36 on it raises the fire flag for indices
							// up to 4.
							if ( HumanBallTime[ a ] > 35 && HumanBallTime[ a ] < 100 && Rndm( 5 ) == 0 ) {
								HumanBallNumber[ a ]++;
							}
							if ( HumanBallTime[ a ] > 35 && HumanBallIndex[ a ] <= 4 ) {
								AnimeDevFirePara[ HumanBallIndex[ a ] ] = 1;
							}
						}
						if ( HumanBallMode[ a ] <= 1 ) {
							// Plain and multi balls pay out at tick 10. Index 5 adds to StudioData
							// only while it is below StudioDataMax(). Index 6 is skipped here and
							// pays at tick 20 instead.
							if ( HumanBallTime[ a ] == 10 ) {
								if ( HumanBallIndex[ a ] == 5 ) {
									if ( StudioData < StudioDataMax() ) {
										StudioMovePoint = 1;
										StudioData += HumanBallNumber[ a ];
									}
								}
								else {
									if ( HumanBallIndex[ a ] == 6 ) {
									}
									else {
										AnimeDevPara[ HumanBallIndex[ a ] ] += HumanBallNumber[ a ];
										// In mode 5 the parameter is clamped to the target for
										// AnimeDevSigoto.
										if ( AnimeDevMode == 5 && AnimeDevPara[ HumanBallIndex[ a ] ] > SigotoPara[ AnimeDevSigoto ][ HumanBallIndex[ a ] ] ) {
											AnimeDevPara[ HumanBallIndex[ a ] ] = SigotoPara[ AnimeDevSigoto ][ HumanBallIndex[ a ] ];
										}
										AnimeDevMovePara[ HumanBallIndex[ a ] ] = 1;
									}
								}
							}
							// An index-6 ball lowers AnimeDevPara[4] (never below 0), adds to
							// StudioData, and half the time also gives 1 + Rndm(3) / 2 points to a
							// random parameter from 0 to 3.
							if ( HumanBallTime[ a ] == 20 && HumanBallIndex[ a ] == 6 ) {
								AnimeDevPara[ 4 ]--;
								if ( AnimeDevPara[ 4 ] < 0 ) {
									AnimeDevPara[ 4 ] = 0;
								}
								if ( StudioData < StudioDataMax() ) {
									StudioMovePoint = 1;
									StudioData += HumanBallNumber[ a ];
								}
								if ( Rndm( 2 ) == 0 ) {
									HumanBallNext[ a ] = ( sbyte ) Rndm( 4 );
									HumanBallNextNum[ a ] = ( sbyte ) ( 1 + Rndm( 3 ) / 2 );
								}
								// HumanBallNext is set back to -1 whenever a ball ends, so a bonus
								// from an earlier ball does not carry over.
								if ( HumanBallNext[ a ] >= 0 ) {
									AnimeDevPara[ HumanBallNext[ a ] ] += HumanBallNextNum[ a ];
									AnimeDevMovePara[ HumanBallNext[ a ] ] = 1;
								}
							}
							// && binds tighter than ||, so an index-6 ball ends after tick 50 and
							// any other index ends after tick 40.
							if ( HumanBallIndex[ a ] != 6 && HumanBallTime[ a ] > 40 || ( HumanBallIndex[ a ] == 6 && HumanBallTime[ a ] > 50 ) ) {
								if ( AnimeDevMode == 3 && AnimeDevPara[ 4 ] == 2 ) {
									CallFuki( 0, 58, 0, 30, HumanObjec[ a ]);
								}
								HumanBallTime[ a ] = 0;
								HumanBallNext[ a ] = -1;
							}
							// This bubble fires at tick 40, while an index-6 ball still has ten
							// ticks to fly.
							if ( HumanBallIndex[ a ] == 6 && HumanBallTime[ a ] == 40 && AnimeDevMode == 3 && AnimeDevPara[ 4 ] == 0 ) {
								if ( Rndm( 2 ) == 0 ) {
									CallFuki( 0, 50, 0, 30, HumanObjec[ a ] );
								}
								else {
									CallFuki( 0, 59, 0, 30, HumanObjec[ a ] );
								}
							}
						}
						else {
							if ( HumanBallMode[ a ] == 2 ) {
								// Mode-2 ball timeline: the fire flag clears from tick 110, tick
								// 130 pays out and starts a page flip, and tick 140 ends the ball.
								if ( HumanBallTime[ a ] >= 110 ) {
									HumanFireNow[ a ] = 0;
								}
								if ( HumanBallTime[ a ] == 130 ) {
									HumanDrawMekuri[ a ] = 1;
									HumanDrawProcess[ a ] = 1;
								}
								if ( HumanBallTime[ a ] == 130 ) {
									if ( HumanBallIndex[ a ] == 5 ) {
										if ( StudioData < StudioDataMax() ) {
											StudioMovePoint = 1;
											StudioData += HumanBallNumber[ a ];
										}
									}
									else {
										if ( HumanBallIndex[ a ] == 6 ) {
										}
										else {
											AnimeDevPara[ HumanBallIndex[ a ] ] += HumanBallNumber[ a ];
											if ( AnimeDevMode == 5 && AnimeDevPara[ HumanBallIndex[ a ] ] > SigotoPara[ AnimeDevSigoto ][ HumanBallIndex[ a ] ] ) {
												AnimeDevPara[ HumanBallIndex[ a ] ] = SigotoPara[ AnimeDevSigoto ][ HumanBallIndex[ a ] ];
											}
											AnimeDevMovePara[ HumanBallIndex[ a ] ] = 1;
										}
									}
								}
								if ( HumanBallTime[ a ] == 140 ) {
									HumanBallTime[ a ] = 0;
								}
							}
						}
					}
					// Any ball still flying at 1000 ticks is stopped outright.
					if ( HumanBallTime[ a ] >= 1000 ) {
						HumanFireNow[ a ] = 0;
						HumanBallTime[ a ] = 0;
					}
					if ( HumanEffectTime[ a ] > 0 ) {
						// Effect lengths: mode 1 stops at tick 38, and mode 2 plays sound 9 and
						// sets HumanFireNow at tick 43, then stops at tick 48. Mode 3 stops at
						// tick 36 and mode 4 at tick 16.
						HumanEffectTime[ a ]++;
						if ( HumanEffectMode[ a ] == 1 && HumanEffectTime[ a ] / 2 >= 19 ) {
							HumanEffectTime[ a ] = 0;
						}
						if ( HumanEffectMode[ a ] == 2 ) {
							if ( HumanEffectTime[ a ] == 43 ) {
								SoundPlay( 1, 9 );
								HumanFireNow[ a ] = 1;
							}
							if ( HumanEffectTime[ a ] / 2 >= 24 ) {
								HumanEffectTime[ a ] = 0;
							}
						}
						if ( HumanEffectMode[ a ] == 3 && ( HumanEffectTime[ a ] - 1 ) / 5 >= 7 ) {
							HumanEffectTime[ a ] = 0;
						}
						if ( HumanEffectMode[ a ] == 4 && ( HumanEffectTime[ a ] - 1 ) / 3 >= 5 ) {
							HumanEffectTime[ a ] = 0;
						}
					}
					if ( HumanDrawMekuri[ a ] > 0 ) {
						// The counter is raised before it is tested, so a flip that starts at 1
						// shows frame 44 on ticks 2-3, frame 43 on ticks 4-6, and frame 44 again
						// on ticks 7-19.
						HumanDrawMekuri[ a ]++;
						if ( HumanDrawMekuri[ a ] < 4 ) {
							HumanAnime[ a ] = 44;
						}
						else if ( HumanDrawMekuri[ a ] < 7 ) {
							HumanAnime[ a ] = 43;
						}
						else if ( HumanDrawMekuri[ a ] < 70 ) {
							HumanAnime[ a ] = 44;
						}
						// At tick 20 the flip ends and drawing progress restarts at 1, so the 70
						// limit above is never reached.
						if ( HumanDrawMekuri[ a ] >= 20 ) {
							HumanDrawProcess[ a ] = 1;
							HumanDrawMekuri[ a ] = 0;
						}
					}
					DebugCode = 730;
					// Modes 3, 4 and 5 are short scripts that return to mode 2 after 62, 100 and
					// 90 ticks.
					if ( HumanMode[ a ] == 3 ) {
						HumanTime[ a ]++;
						if ( HumanTime[ a ] == 1 ) {
							HumanAnime[ a ] = 40;
						}
						if ( HumanTime[ a ] == 12 ) {
							HumanAnime[ a ] = 50;
						}
						if ( HumanTime[ a ] == 27 && Rndm( 100 ) < 50 ) {
							CallFuki( 0, 3, 0, 35, HumanObjec[ a ] );
						}
						if ( HumanTime[ a ] == 52 ) {
							HumanAnime[ a ] = 40;
						}
						if ( HumanTime[ a ] == 62 ) {
							HumanTime[ a ] = 0;
							HumanMode[ a ] = 2;
						}
					}
					if ( HumanMode[ a ] == 4 ) {
						HumanTime[ a ]++;
						if ( HumanTime[ a ] == 1 ) {
							HumanAnime[ a ] = 40;
						}
						if ( HumanTime[ a ] == 10 ) {
							HumanAnime[ a ] = 46;
						}
						if ( HumanTime[ a ] == 30 ) {
							HumanAnime[ a ] = 47;
						}
						if ( HumanTime[ a ] == 60 ) {
							// At tick 60, rolls up to 30 show bubble 10, rolls from 31 to 60 show
							// bubble 3, and higher rolls show none.
							b = Rndm( 100 );
							if ( b <= 30 ) {
								CallFuki( 0, 10, 0, 40, HumanObjec[ a ] );
							}
							else if ( b <= 60 ) {
								CallFuki( 0, 3, 0, 40, HumanObjec[ a ] );
							}
							HumanAnime[ a ] = 46;
						}
						if ( HumanTime[ a ] == 95 ) {
							HumanAnime[ a ] = 41;
						}
						if ( HumanTime[ a ] == 100 ) {
							HumanTime[ a ] = 0;
							HumanMode[ a ] = 2;
						}
					}
					if ( HumanMode[ a ] == 5 ) {
						HumanTime[ a ]++;
						if ( HumanTime[ a ] == 1 ) {
							HumanAnime[ a ] = 41;
						}
						if ( HumanTime[ a ] == 20 ) {
							HumanAnime[ a ] = 48;
						}
						if ( HumanTime[ a ] == 40 ) {
							HumanAnime[ a ] = 41;
						}
						if ( HumanTime[ a ] == 50 ) {
							HumanAnime[ a ] = 49;
						}
						if ( HumanTime[ a ] == 70 ) {
							HumanAnime[ a ] = 41;
						}
						if ( HumanTime[ a ] == 90 ) {
							HumanTime[ a ] = 0;
							HumanMode[ a ] = 2;
						}
					}
					// Modes 6 and 7 are animation scripts that end in mode 0, so a new goal is
					// chosen on the following tick.
					if ( HumanMode[ a ] == 6 ) {
						HumanTime[ a ]++;
						if ( HumanTime[ a ] == 1 ) {
							HumanAnime[ a ] = 60;
						}
						if ( HumanTime[ a ] == 20 ) {
							HumanAnime[ a ] = 61;
						}
						if ( HumanTime[ a ] == 50 ) {
							HumanAnime[ a ] = 62;
						}
						if ( HumanTime[ a ] == 60 ) {
							HumanAnime[ a ] = 61;
						}
						if ( HumanTime[ a ] == 70 ) {
							HumanAnime[ a ] = 62;
						}
						if ( HumanTime[ a ] == 80 ) {
							HumanAnime[ a ] = 61;
						}
						if ( HumanTime[ a ] == 90 ) {
							HumanAnime[ a ] = 61;
						}
						if ( HumanTime[ a ] == 100 ) {
							HumanTime[ a ] = 0;
							HumanMode[ a ] = 0;
						}
					}
					if ( HumanMode[ a ] == 7 ) {
						HumanTime[ a ]++;
						if ( HumanTime[ a ] == 1 ) {
							HumanAnime[ a ] = 0;
						}
						if ( HumanTime[ a ] == 20 ) {
							HumanAnime[ a ] = 12;
						}
						if ( HumanTime[ a ] == 30 ) {
							HumanAnime[ a ] = 0;
						}
						if ( HumanTime[ a ] == 40 ) {
							HumanAnime[ a ] = 13;
						}
						if ( HumanTime[ a ] == 50 ) {
							HumanAnime[ a ] = 0;
						}
						if ( HumanTime[ a ] == 70 ) {
							HumanAnime[ a ] = 30;
						}
						if ( HumanTime[ a ] == 80 ) {
							HumanAnime[ a ] = 31;
						}
						if ( HumanTime[ a ] == 90 ) {
							HumanAnime[ a ] = 30;
						}
						if ( HumanTime[ a ] == 100 ) {
							HumanAnime[ a ] = 31;
						}
						if ( HumanTime[ a ] == 120 ) {
							HumanAnime[ a ] = 0;
						}
						if ( HumanTime[ a ] == 140 ) {
							HumanTime[ a ] = 0;
							HumanMode[ a ] = 0;
						}
					}
					// Nothing in this block leaves mode 8. The loop runs frame 50 until tick 120
					// and frame 51 until tick 200. At tick 100 there is a 1-in-3 chance to restart
					// the loop.
					if ( HumanMode[ a ] == 8 ) {
						HumanTime[ a ]++;
						if ( HumanTime[ a ] <= 120 ) {
							HumanAnime[ a ] = 50;
						}
						else
							if ( HumanTime[ a ] <= 200 ) {
								HumanAnime[ a ] = 51;
							}
						if ( HumanTime[ a ] == 100 && Rndm( 3 ) == 0 ) {
							HumanTime[ a ] = 0;
						}
						if ( HumanReaction[ a ] == 0 ) {
							if ( HumanTime[ a ] == 200 ) {
								// At tick 200 this picks frame 52, or, for HumanSyurui 2 with
								// Shikin under 1000, shows bubble 46 and switches to reaction 1.
								if ( ( AnimeDevNow == 0 && Rndm( 5 ) == 0 ) || ( HumanSyurui[ a ] == 1 && Rndm( 20 ) == 0 ) ) {
									HumanAnime[ a ] = 52;
								}
								else
									if ( HumanSyurui[ a ] == 2 && AnimeDevNow == 0 && Rndm( 3 ) == 0 && Shikin < 1000 ) {
										CallFuki( 0, 46, 0, 30, HumanObjec[ a ] );
										HumanReaction[ a ] = 1;
									}
							}
							if ( HumanTime[ a ] == 230 && HumanAnime[ a ] == 52 ) {
								if ( Rndm( 2 ) == 0 ) {
									CallFuki( 0, 34, 0, 30, HumanObjec[ a ] );
								}
								else {
									CallFuki( 0, 27, 0, 30, HumanObjec[ a ] );
								}
							}
							// From tick 300 on, each tick has a small chance to restart the loop:
							// 6 in 100 with frame 52 (which also shows bubble 35), otherwise 16 in
							// 100.
							if ( HumanTime[ a ] >= 300 ) {
								if ( HumanAnime[ a ] == 52 ) {
									if ( Rndm( 100 ) <= 5 ) {
										HumanTime[ a ] = 0;
										CallFuki( 0, 35, 0, 30, HumanObjec[ a ] );
									}
								}
								else {
									if ( Rndm( 100 ) <= 15 ) {
										HumanTime[ a ] = 0;
									}
								}
							}
						}
						else
							if ( HumanReaction[ a ] == 1 ) {
								if ( HumanTime[ a ] == 220 ) {
									CallFuki( 0, 3, 0, 30, HumanObjec[ a ] );
								}
								if ( HumanTime[ a ] == 250 ) {
									HumanAnime[ a ] = 50;
								}
								if ( HumanTime[ a ] == 270 ) {
									CallFuki( 0, 47, 0, 30, HumanObjec[ a ] );
								}
								// Reaction 1 runs a script from tick 220 to tick 300, then returns
								// to reaction 0 and calls Calcu(3, 6).
								if ( HumanTime[ a ] == 300 ) {
									HumanTime[ a ] = 0;
									HumanReaction[ a ] = 0;
									Calcu( 3, 6 );
								}
							}
					}
					if ( HumanMode[ a ] == 9 ) {
						HumanTime[ a ]++;
						if ( HumanTime[ a ] == 10 ) {
							HumanAnime[ a ] = 41;
						}
						// Mode 9 waits at least 20 ticks and until any ball is finished. Mode 0
						// then sends a human who is at its desk to point 200.
						if ( HumanTime[ a ] >= 20 && HumanBallTime[ a ] == 0 && HumanBallWait[ a ] == 0 ) {
							HumanTime[ a ] = 0;
							HumanMode[ a ] = 0;
						}
					}
					if ( HumanMode[ a ] == 10 ) {
						HumanTime[ a ]++;
						HumanAnime[ a ] = 9;
						// During development outside mode 5, AddEvent(4, a, 0) is raised every 15
						// ticks. Otherwise the human drops back to mode 0.
						if ( AnimeDevNow > 0 && AnimeDevMode != 5 ) {
							if ( HumanTime[ a ] == 15 ) {
								HumanTime[ a ] = 0;
								AddEvent( 4, a, 0 );
							}
						}
						else {
							HumanTime[ a ] = 0;
							HumanMode[ a ] = 0;
						}
					}
					if ( HumanMode[ a ] == 11 ) {
						HumanTime[ a ]++;
						HumanAnime[ a ] = 40;
						if ( HumanTime[ a ] == 15 ) {
							HumanTime[ a ] = 0;
							HumanMode[ a ] = 2;
						}
					}
					int fukiIndex;
					// Mode 12 is the visitor's side of a meeting. The partner is found through
					// ZyuminHuman[HumanMeetZyumin[a]], and the meeting only goes on while that
					// partner is enabled (3), at its desk and not walking.
					if ( HumanMode[ a ] == 12 ) {
						// 会話中
						HumanTime[ a ]++;
						HumanAnime[ a ] = 0;
						if ( ZyuminEnabled[ HumanMeetZyumin[ a ] ] == 3 && HumanNowPoint[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] == HumanDesk[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] && HumanMode[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] != 1 ) {
							if ( HumanTime[ a ] == 1 ) {
								// On the first tick the partner enters mode 13 and points back at
								// the visitor, and its current bubble is cancelled.
								HumanMode[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = 13;
								HumanMeetZyumin[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = HumanZyumin[ a ];
								CancelFuki( 0, HumanObjec[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] );
								CallFuki( 0, 6, 0, 20, HumanObjec[ a ] );
							}
							if ( HumanTime[ a ] == 30 ) {
								// At tick 30, rolls up to 33 give reaction 0 with bubble 38 or 39,
								// and rolls up to 15 then switch to reaction -1. Higher rolls give
								// reaction 1 with bubble 7.
								b = Rndm( 100 );
								if ( b <= 33 ) {
									HumanReaction[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = 0;
									fukiIndex = 38;
									if ( Rndm( 100 ) < 50 ) {
										fukiIndex = 39;
									}
									CallFuki( 0, fukiIndex, 0, 20, HumanObjec[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] );
									if ( b <= 15 ) {
										HumanReaction[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = -1;
									}
								}
								else {
									HumanReaction[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = 1;
									CallFuki( 0, 7, 0, 20, HumanObjec[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] );
								}
							}
							if ( HumanTime[ a ] == 50 && HumanReaction[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] == 1 ) {
								HumanBallMode[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = 0;
								// Reaction 1 at tick 50 gives the partner a StudioData ball (index
								// 5, mode 0), which pays 10 ticks later. The size comes from half
								// of parameters 1 and 2 of both people. For example, four values
								// of 60 give 120, which is over 100, so the count is 5 + Rndm(4).
								b = ZyuminParaNow_( HumanZyumin[ a ], 1 ) / 2 + ZyuminParaNow_( HumanZyumin[ a ], 2 ) / 2 + ( ZyuminParaNow_( HumanMeetZyumin[ a ], 1 ) / 2 + ZyuminParaNow_( HumanMeetZyumin[ a ], 2 ) / 2 );
								c = 0;
								if ( b > 200 ) {
									c = 8 + Rndm( 8 );
								}
								else
									if ( b > 100 ) {
										c = 5 + Rndm( 4 );
									}
									else
										if ( b > 50 ) {
											c = 4 + Rndm( 4 );
										}
										else {
											c = 2 + Rndm( 3 );
										}
								// Facility 15 adds 3 + Rndm(3). A high StudioData then scales the
								// total down to 50, 70 or 85 percent, with a floor of 1.
								if ( SetubiPointBuild[ 15 ] > 0 ) {
									c += 3 + Rndm( 3 );
								}
								if ( StudioData > 100 ) {
									c = c * 50 / 100;
								}
								else
									if ( StudioData > 75 ) {
										c = c * 70 / 100;
									}
									else
										if ( StudioData > 50 ) {
											c = c * 85 / 100;
										}
								if ( c < 1 ) {
									c = 1;
								}
								HumanBallNumber[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = c;
								HumanBallIndex[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = 5;
								HumanBallTime[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = 1;

							}
							if ( HumanTime[ a ] == 57 && HumanReaction[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] == -1 ) {
								// Reaction -1 shows bubble 55 or 40 at tick 57, chosen by
								// ZyuminTaidoRank.
								if ( ZyuminTaidoRank( HumanZyumin[ a ] ) <= 1 ) {
									CallFuki( 0, 55, 0, 20, HumanObjec[ a ] );
								}
								else {
									CallFuki( 0, 40, 0, 20, HumanObjec[ a ] );
								}
							}
							// The meeting ends at tick 75. The partner's lock is lowered, with a
							// floor of 0.
							if ( HumanTime[ a ] == 75 ) {
								HumanTime[ a ] = 0;
								HumanMode[ a ] = 0;
								HumanMeetMode[ a ] = 0;
								HumanMeetLock[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ]--;
								if ( HumanMeetLock[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] < 0 ) {
									HumanMeetLock[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] = 0;
								}
							}
						}
						else {
							// The partner's lock is released here too, or they can never be
							// visited again.
							if ( ZyuminEnabled[ HumanMeetZyumin[ a ] ] == 3 && HumanMeetLock[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] > 0 ) {
								HumanMeetLock[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ]--;
							}
							HumanMeetMode[ a ] = 0;
							HumanMode[ a ] = 0;
							HumanTime[ a ] = 0;
						}
					}
					int partnerDeg;
					if ( HumanMode[ a ] == 13 ) {
						// The partner in mode 13 faces the visitor while the visitor stays in mode
						// 12. As soon as that stops, it returns to desk work.
						if ( ZyuminEnabled[ HumanMeetZyumin[ a ] ] != 3 || HumanMode[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] != 12 ) {
							HumanMode[ a ] = 2;
						}
						else {
							partnerDeg = Atan2( HumanX[ a ], HumanY[ a ], HumanX[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ], HumanY[ ZyuminHuman[ HumanMeetZyumin[ a ] ] ] );
							// A bearing from 45 to 225 inclusive selects frame 49, and any other
							// bearing selects frame 48.
							if ( partnerDeg >= 45 && partnerDeg <= 225 ) {
								HumanAnime[ a ] = 49;
							}
							else {
								HumanAnime[ a ] = 48;
							}
						}
					}
					// Modes 14 and 15 share an opening with effect 3 and bubble 42. At tick 46,
					// mode 14 leaves through mode 0 toward point 40, and mode 15 goes on to mode
					// 16.
					if ( HumanMode[ a ] == 14 || HumanMode[ a ] == 15 ) {
						HumanTime[ a ]++;
						HumanAnime[ a ] = 44;
						if ( HumanTime[ a ] == 1 ) {
							HumanEffectTime[ a ] = 1;
							HumanEffectMode[ a ] = 3;
						}
						if ( HumanTime[ a ] == 1 ) {
							CallFuki( 0, 42, 0, 20, HumanObjec[ a ] );
						}
						if ( HumanTime[ a ] >= 26 ) {
							HumanAnime[ a ] = 41;
						}
						if ( HumanTime[ a ] >= 46 ) {
							if ( HumanMode[ a ] == 14 ) {
								CallFuki( 0, 16, 0, 20, HumanObjec[ a ] );
								HumanNextGoal[ a ] = 40;
								HumanMode[ a ] = 0;
								HumanTime[ a ] = 0;
							}
							else
								if ( HumanMode[ a ] == 15 ) {
									HumanMode[ a ] = 16;
									HumanTime[ a ] = 0;
								}
						}
					}
					// Mode 16 plays effect 4, shows bubble 45 at tick 35 and returns to desk work
					// at tick 55.
					if ( HumanMode[ a ] == 16 ) {
						HumanAnime[ a ] = 40;
						HumanTime[ a ]++;
						if ( HumanTime[ a ] == 1 ) {
							HumanEffectTime[ a ] = 1;
							HumanEffectMode[ a ] = 4;
						}
						if ( HumanTime[ a ] == 35 ) {
							CallFuki( 0, 45, 0, 20, HumanObjec[ a ] );
						}
						if ( HumanTime[ a ] >= 55 ) {
							HumanMode[ a ] = 2;
							HumanTime[ a ] = 0;
						}
					}
					ObjecWX[ HumanObjec[ a ] ] = 16;
					ObjecWY[ HumanObjec[ a ] ] = 30;
					ObjecSY[ HumanObjec[ a ] ] = 30;
					// HumanAverageX/Y are per-human sample buffers: the oldest entry is shifted
					// out and the newest scaled position goes in at the end. Every row is assumed
					// to be as long as row 0, with at least two entries.
					for ( b = 0; b < HumanAverageX[ 0 ].Length - 1; b++ ) {
						HumanAverageX[ a ][ b ] = HumanAverageX[ a ][ b + 1 ];
						HumanAverageY[ a ][ b ] = HumanAverageY[ a ][ b + 1 ];
					}
					HumanAverageX[ a ][ HumanAverageX[ 0 ].Length - 1 ] = ( short ) ( HumanX[ a ] / 10 - 8 );
					HumanAverageY[ a ][ HumanAverageX[ 0 ].Length - 1 ] = ( short ) ( HumanY[ a ] / 10 - 27 );
					// If the new sample moved more than 50 on either axis from the previous one,
					// the whole buffer is filled with it, so the object snaps there instead of
					// gliding.
					if ( ( HumanAverageX[ a ][ HumanAverageX[ 0 ].Length - 1 ] - 50 <= HumanAverageX[ a ][ HumanAverageX[ 0 ].Length - 2 ] && HumanAverageX[ a ][ HumanAverageX[ 0 ].Length - 1 ] + 50 >= HumanAverageX[ a ][ HumanAverageX[ 0 ].Length - 2 ] && HumanAverageY[ a ][ HumanAverageX[ 0 ].Length - 1 ] - 50 <= HumanAverageY[ a ][ HumanAverageX[ 0 ].Length - 2 ] && HumanAverageY[ a ][ HumanAverageX[ 0 ].Length - 1 ] + 50 >= HumanAverageY[ a ][ HumanAverageX[ 0 ].Length - 2 ] ) ) {
					}
					else {
						for ( b = 0; b < HumanAverageX[ 0 ].Length - 1; b++ ) {
							HumanAverageX[ a ][ b ] = HumanAverageX[ a ][ HumanAverageX[ 0 ].Length - 1 ];
							HumanAverageY[ a ][ b ] = HumanAverageY[ a ][ HumanAverageX[ 0 ].Length - 1 ];
						}
					}
					int avgX = 0, avgY = 0;
					// Integer mean of the buffer. For example, a buffer of 100, 100, 100, 110
					// averages 410 / 4 = 102.
					for ( b = 0; b < HumanAverageX[ 0 ].Length; b++ ) {
						avgX += HumanAverageX[ a ][ b ];
						avgY += HumanAverageY[ a ][ b ];
					}
					avgX /= HumanAverageX[ 0 ].Length;
					avgY /= HumanAverageY[ 0 ].Length;
					// A non-zero HumanZX/HumanZY replaces the smoothed position.
					if ( HumanZX[ a ] == 0 && HumanZY[ a ] == 0 ) {
						ObjecX[ HumanObjec[ a ] ] = ( short ) avgX;
						ObjecY[ HumanObjec[ a ] ] = ( short ) avgY;
					}
					else {
						ObjecX[ HumanObjec[ a ] ] = HumanZX[ a ];
						ObjecY[ HumanObjec[ a ] ] = HumanZY[ a ];
					}
					ObjecEnabled[ HumanObjec[ a ] ] = 1;
				}

				// Only real desks (below OfficeDeskMax) have a chair. It gets offset 19 while a
				// seated frame (40 or higher) shows and no wobble is running.
				if ( HumanDesk[ a ] < OfficeDeskMax ) {
					if ( HumanAnime[ a ] >= 40 && HumanMode[ a ] < 50 && HumanChairTime[ a ] == 0 ) {
						ObjecCX[ ChairObjec[ HumanDesk[ a ] ] ] = 19;
					}
					else {
						ObjecCX[ ChairObjec[ HumanDesk[ a ] ] ] = 0;
					}
				}
				// The wobble runs even while HumanStop holds the state machine. The counter is
				// raised before it is tested, so ticks 2-8 give offsets -2, -4, -5, -6, -4, -2, 0,
				// and then it is cleared.
				if ( HumanChairTime[ a ] > 0 ) {
					HumanChairTime[ a ]++;
					if ( HumanChairTime[ a ] == 2 ) {
						ObjecZX[ ChairObjec[ HumanDesk[ a ] ] ] = -2;
						ObjecZY[ ChairObjec[ HumanDesk[ a ] ] ] = 1;
					}
					if ( HumanChairTime[ a ] == 3 ) {
						ObjecZX[ ChairObjec[ HumanDesk[ a ] ] ] = -4;
						ObjecZY[ ChairObjec[ HumanDesk[ a ] ] ] = 2;
					}
					if ( HumanChairTime[ a ] == 4 ) {
						ObjecZX[ ChairObjec[ HumanDesk[ a ] ] ] = -5;
						ObjecZY[ ChairObjec[ HumanDesk[ a ] ] ] = 2;
					}
					if ( HumanChairTime[ a ] == 5 ) {
						ObjecZX[ ChairObjec[ HumanDesk[ a ] ] ] = -6;
						ObjecZY[ ChairObjec[ HumanDesk[ a ] ] ] = 3;
					}
					if ( HumanChairTime[ a ] == 6 ) {
						ObjecZX[ ChairObjec[ HumanDesk[ a ] ] ] = -4;
						ObjecZY[ ChairObjec[ HumanDesk[ a ] ] ] = 2;
					}
					if ( HumanChairTime[ a ] == 7 ) {
						ObjecZX[ ChairObjec[ HumanDesk[ a ] ] ] = - 2;
						ObjecZY[ ChairObjec[ HumanDesk[ a ] ] ] = 1;
					}
					if ( HumanChairTime[ a ] == 8 ) {
						ObjecZX[ ChairObjec[ HumanDesk[ a ] ] ] = 0;
						ObjecZY[ ChairObjec[ HumanDesk[ a ] ] ] = 0;
						HumanChairTime[ a ] = 0;
					}
				}
			}
		}
	}

	#endregion
}
}
