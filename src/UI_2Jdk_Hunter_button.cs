/*
 * Drives one button of the bounty panel, with the inspector-set Num choosing its role: 0 is the
 * action button for the entry at UI_2Jdk_Hunter.Wanted_Num, 1 steps that index down and 2 steps it
 * up. While UI_fire.UI_open is true, LateUpdate relabels, recolours and enables the action button
 * from each boss's Kill, WantedSave and Timer values in Game, and enables the step buttons only
 * inside the index range. OnClick shows the entry's hint through UI_3Jdk_Tip, pays Wanted_gold
 * into Game.Gold once and records the claim in PlayerPrefs, or moves the index. Every click then
 * starts a half-second cooldown.
 */
using UnityEngine;

public class UI_2Jdk_Hunter_button : MonoBehaviour {
	
	/// <summary>
	/// Role of this instance, set in the inspector: 0 action, 1 previous, 2 next. Other values
	/// match no branch in LateUpdate or OnClick.
	/// </summary>
	public int Num;
	
	/// <summary>
	/// Text of the action button; only the Num 0 branches write it.
	/// </summary>
	public UILabel label_text ;
	
	/// <summary>
	/// Set by every OnClick. While it is true, LateUpdate disables the button and advances timer
	/// until 0.5 s have passed.
	/// </summary>
	private bool on;
	/// <summary>
	/// Seconds since the cooldown began; reset to 0 when it ends.
	/// </summary>
	float timer;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Nothing here runs while the panel is closed, including the cooldown timer, so a cooldown
		// started just before closing resumes when the panel reopens.
		if(UI_fire.UI_open) {
			
			#region On 冷却
			// This runs before the per-role branches below, which can set isEnabled back to true
			// in the same pass. The disable holds only where no later branch enables the button.
			// At 60 fps, about 30 frames of deltaTime ≈ 0.0167 reach 0.5 and clear the flag.
			if(on) {
				GetComponent<UIButton>().isEnabled = false;
				timer+= Time.deltaTime;
				if(timer >= 0.5f) {
					timer = 0;
					on = false;
				}
			}
			#endregion
			
			#region Num = 0 赏金确认-信息/领取
			// The action button has three states per boss, checked by separate ifs, so the last
			// matching one wins. Kill 0 shows the hint prompt, white and enabled. Kill 1 with
			// WantedSave 0 shows the claim prompt, gold and enabled. WantedSave 1 shows grey and
			// disabled, with either a respawn countdown or the appeared text. Each boss block
			// repeats this with its own Game fields; an index with no block leaves the button as
			// it was.
			if(Num == 0) {
				
				#region Wanted_StarAnt 流星蚁
				if(UI_2Jdk_Hunter.Wanted_Num == 0) {
					
					#region false
					if(Game.Boss_StarAnt_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					// Requires WantedSave 0, so the claim prompt appears only before the reward
					// has been paid.
					if(Game.Boss_StarAnt_Kill == 1 && Game.Boss_StarAnt_WantedSave == 0) {
						label_text.text = "领奖金";
						// The gold colour (1, 0.8, 0) marks a claimable reward, against white for
						// the hint state and grey 0.4 for the claimed state.
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					// Checked last, so once the reward is claimed this state overrides the earlier
					// two whatever the Kill value is.
					if(Game.Boss_StarAnt_WantedSave == 1) {
						
						if(Game.Boss_StarAnt_Timer>0) {
							// Formats Timer, in seconds, as mm:ss. For 125: 125/60 = 2.08, which
							// mod 60, clamping and flooring turn into "02"; 125 % 60 = 5 gives
							// "05"; the result is "02:05". Minutes wrap at 60, so 3725 s also
							// shows "02:05", with no hour part.
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_StarAnt_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_StarAnt_Timer%60).ToString("00");
						} 
							
						// A timer at or below 0 shows the appeared text instead. The grey,
						// disabled state below applies in both cases, so a claimed bounty cannot
						// be clicked again from this state.
						if(Game.Boss_StarAnt_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				#region Wanted_StoneRover 巨石漫游者
				if(UI_2Jdk_Hunter.Wanted_Num == 1) {
					
					#region false
					if(Game.Boss_StoneRover_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_StoneRover_Kill == 1 && Game.Boss_StoneRover_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_StoneRover_WantedSave == 1) {
						
						if(Game.Boss_StoneRover_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_StoneRover_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_StoneRover_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_StoneRover_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				#region Wanted_DesertCrocodile 沙漠巨鳄
				if(UI_2Jdk_Hunter.Wanted_Num == 2) {
					
					#region false
					if(Game.Boss_DesertCrocodile_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_DesertCrocodile_Kill == 1 && Game.Boss_DesertCrocodile_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_DesertCrocodile_WantedSave == 1) {
						
						if(Game.Boss_DesertCrocodile_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_DesertCrocodile_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_DesertCrocodile_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_DesertCrocodile_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				#region Wanted_DeathTruck 死亡卡车
				if(UI_2Jdk_Hunter.Wanted_Num == 3) {
					
					#region false
					if(Game.Boss_DeathTruck_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_DeathTruck_Kill == 1 && Game.Boss_DeathTruck_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_DeathTruck_WantedSave == 1) {
						
						if(Game.Boss_DeathTruck_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_DeathTruck_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_DeathTruck_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_DeathTruck_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				#region Wanted_MachineCrab 生化巨蟹
				if(UI_2Jdk_Hunter.Wanted_Num == 4) {
					
					#region false
					if(Game.Boss_MachineCrab_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_MachineCrab_Kill == 1 && Game.Boss_MachineCrab_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_MachineCrab_WantedSave == 1) {
						
						if(Game.Boss_MachineCrab_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_MachineCrab_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_MachineCrab_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_MachineCrab_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				#region Wanted_RageTank 狂暴坦克
				if(UI_2Jdk_Hunter.Wanted_Num == 5) {
					
					#region false
					if(Game.Boss_RageTank_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_RageTank_Kill == 1 && Game.Boss_RageTank_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_RageTank_WantedSave == 1) {
						
						if(Game.Boss_RageTank_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_RageTank_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_RageTank_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_RageTank_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				#region Wanted_GarbageLord 废墟领主 废煤虎
				if(UI_2Jdk_Hunter.Wanted_Num == 6) {
					
					#region false
					if(Game.Boss_GarbageLord_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_GarbageLord_Kill == 1 && Game.Boss_GarbageLord_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_GarbageLord_WantedSave == 1) {
						
						if(Game.Boss_GarbageLord_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_GarbageLord_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_GarbageLord_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_GarbageLord_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				#region Wanted_Amoeba 嗜血变形虫
				if(UI_2Jdk_Hunter.Wanted_Num == 7) {
					
					#region false
					if(Game.Boss_Amoeba_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_Amoeba_Kill == 1 && Game.Boss_Amoeba_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_Amoeba_WantedSave == 1) {
						
						if(Game.Boss_Amoeba_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_Amoeba_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_Amoeba_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_Amoeba_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				#region Wanted_GeminiShark 双子鲨
				if(UI_2Jdk_Hunter.Wanted_Num == 8) {
					
					#region false
					if(Game.Boss_GeminiShark_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_GeminiShark_Kill == 1 && Game.Boss_GeminiShark_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_GeminiShark_WantedSave == 1) {
						
						if(Game.Boss_GeminiShark_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_GeminiShark_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_GeminiShark_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_GeminiShark_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				#region Wanted_Ufo 巨大侦查者
				if(UI_2Jdk_Hunter.Wanted_Num == 9) {
					
					#region false
					if(Game.Boss_Ufo_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_Ufo_Kill == 1 && Game.Boss_Ufo_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_Ufo_WantedSave == 1) {
						
						if(Game.Boss_Ufo_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_Ufo_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_Ufo_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_Ufo_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
				
				
				#region Wanted_gemasiTank 戈麦斯战车
				// Same three-state logic for index 30, which the step buttons' clamp to
				// Wanted_NumMax keeps them from selecting.
				if(UI_2Jdk_Hunter.Wanted_Num == 30) {
					
					#region false
					if(Game.Boss_gemasiTank_Kill == 0) {
						label_text.text = "听取情报";
						label_text.color = new Color(1,1,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region true
					if(Game.Boss_gemasiTank_Kill == 1 && Game.Boss_gemasiTank_WantedSave == 0) {
						label_text.text = "领奖金";
						label_text.color = new Color(1,0.8f,0);
						GetComponent<UIButton>().isEnabled = true;
					}
					#endregion
					
					#region false
					if(Game.Boss_gemasiTank_WantedSave == 1) {
						
						if(Game.Boss_gemasiTank_Timer>0) {
							label_text.text = "重生时间: "+ 
								Mathf.Floor(Mathf.Clamp((Game.Boss_gemasiTank_Timer/60)%60,0,59)).ToString("00") + ":" + 
									Mathf.Floor(Game.Boss_gemasiTank_Timer%60).ToString("00");
						} 
						
						if(Game.Boss_gemasiTank_Timer<=0) {
							label_text.text = "赏金首已出现";
						}
						
						label_text.color = new Color(0.4f,0.4f,0.4f);
						GetComponent<UIButton>().isEnabled = false;
					}
					#endregion
					
				}
				#endregion
				
			}
			#endregion
			#region Num = 1
			// Previous button: disabled at index 0 or below, where OnClick's clamp would leave the
			// index unchanged. The two ifs cover every int value, so each pass sets isEnabled one
			// way or the other.
			if(Num == 1) {
				if(UI_2Jdk_Hunter.Wanted_Num <= 0) {
					GetComponent<UIButton>().isEnabled = false;
				}
				if(UI_2Jdk_Hunter.Wanted_Num > 0) {
					GetComponent<UIButton>().isEnabled = true;
				}
			}
			#endregion
			#region Num = 2
			// Next button: disabled once the index reaches Wanted_NumMax. Because Wanted_NumMax is
			// 0 until UI_2Jdk_Hunter.Start runs, this button stays disabled before then.
			if(Num == 2) {
				if(UI_2Jdk_Hunter.Wanted_Num >= UI_2Jdk_Hunter.Wanted_NumMax) {
					GetComponent<UIButton>().isEnabled = false;
				}
				if(UI_2Jdk_Hunter.Wanted_Num < UI_2Jdk_Hunter.Wanted_NumMax) {
					GetComponent<UIButton>().isEnabled = true;
				}
			}
			#endregion
		}
	}
	
	/// <summary>
	/// Called by the UI event system when the button is clicked. Only the branch for this Num, and
	/// for Num 0 the branch for the current index and its state, does any work; every path ends by
	/// starting the cooldown.
	/// </summary>
	void OnClick() {
		
		#region Num = 0  赏金确认 - 信息
		// Reads UI_2Jdk_Hunter.Wanted_tip and Wanted_gold, which that component's LateUpdate sets
		// for the current Wanted_Num. They match this index only if that LateUpdate has run since
		// the index last changed.
		if(Num == 0) {
			
			#region Wanted_StarAnt 流星蚁
			if(UI_2Jdk_Hunter.Wanted_Num == 0) {
				#region false
				// Unkilled boss: opens the tip popup with the current hint and changes no game
				// state.
				if(Game.Boss_StarAnt_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				// Claim path. The WantedSave check makes the payout happen once. At index 0,
				// Wanted_gold of 8000 goes into the message and into Game.Gold, WantedSave becomes
				// 1 in memory and in PlayerPrefs, and the next LateUpdate greys the button out.
				if(Game.Boss_StarAnt_Kill == 1 && Game.Boss_StarAnt_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_StarAnt_WantedSave = 1;
					// The PlayerPrefs key is the field name as a string, and each boss below uses
					// its own key the same way, so an added entry needs a distinct key. Unity
					// writes PlayerPrefs to disk on quit or on PlayerPrefs.Save, which this method
					// does not call.
					PlayerPrefs.SetInt("Boss_StarAnt_WantedSave",1);
				}
				#endregion
			}
			#endregion
			#region Wanted_StoneRover 巨石漫游者
			if(UI_2Jdk_Hunter.Wanted_Num == 1) {
				#region false
				if(Game.Boss_StoneRover_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_StoneRover_Kill == 1 && Game.Boss_StoneRover_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_StoneRover_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_StoneRover_WantedSave",1);
				}
				#endregion
			}
			#endregion
			#region Wanted_DesertCrocodile 沙漠巨鳄
			if(UI_2Jdk_Hunter.Wanted_Num == 2) {
				#region false
				if(Game.Boss_DesertCrocodile_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_DesertCrocodile_Kill == 1 && Game.Boss_DesertCrocodile_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_DesertCrocodile_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_DesertCrocodile_WantedSave",1);
				}
				#endregion
			}
			#endregion
			
			
			#region Wanted_DeathTruck 死亡卡车
			if(UI_2Jdk_Hunter.Wanted_Num == 3) {
				#region false
				if(Game.Boss_DeathTruck_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_DeathTruck_Kill == 1 && Game.Boss_DeathTruck_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_DeathTruck_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_DeathTruck_WantedSave",1);
				}
				#endregion
			}
			#endregion
			
			
			#region Wanted_MachineCrab 生化巨蟹
			if(UI_2Jdk_Hunter.Wanted_Num == 4) {
				#region false
				if(Game.Boss_MachineCrab_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_MachineCrab_Kill == 1 && Game.Boss_MachineCrab_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_MachineCrab_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_MachineCrab_WantedSave",1);
				}
				#endregion
			}
			#endregion
			
			
			#region Wanted_RageTank 狂暴坦克
			if(UI_2Jdk_Hunter.Wanted_Num == 5) {
				#region false
				if(Game.Boss_RageTank_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_RageTank_Kill == 1 && Game.Boss_RageTank_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_RageTank_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_RageTank_WantedSave",1);
				}
				#endregion
			}
			#endregion
			
			
			#region Wanted_GarbageLord 废墟领主 废煤虎
			if(UI_2Jdk_Hunter.Wanted_Num == 6) {
				#region false
				if(Game.Boss_GarbageLord_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_GarbageLord_Kill == 1 && Game.Boss_GarbageLord_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_GarbageLord_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_GarbageLord_WantedSave",1);
				}
				#endregion
			}
			#endregion
			
			
			#region Wanted_Amoeba 嗜血变形虫
			if(UI_2Jdk_Hunter.Wanted_Num == 7) {
				#region false
				if(Game.Boss_Amoeba_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_Amoeba_Kill == 1 && Game.Boss_Amoeba_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_Amoeba_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_Amoeba_WantedSave",1);
				}
				#endregion
			}
			#endregion
			
			#region Wanted_GeminiShark 双子鲨
			if(UI_2Jdk_Hunter.Wanted_Num == 8) {
				#region false
				if(Game.Boss_GeminiShark_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_GeminiShark_Kill == 1 && Game.Boss_GeminiShark_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_GeminiShark_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_GeminiShark_WantedSave",1);
				}
				#endregion
			}
			#endregion
			
			#region Wanted_Ufo 巨大侦查者
			if(UI_2Jdk_Hunter.Wanted_Num == 9) {
				#region false
				if(Game.Boss_Ufo_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_Ufo_Kill == 1 && Game.Boss_Ufo_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_Ufo_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_Ufo_WantedSave",1);
				}
				#endregion
			}
			#endregion
			
			
			#region Wanted_gemasiTank 戈麦斯战车
			if(UI_2Jdk_Hunter.Wanted_Num == 30) {
				#region false
				if(Game.Boss_gemasiTank_Kill == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = UI_2Jdk_Hunter.Wanted_tip;
				}
				#endregion
				#region true
				if(Game.Boss_gemasiTank_Kill == 1 && Game.Boss_gemasiTank_WantedSave == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text =  "获得 "+ UI_2Jdk_Hunter.Wanted_gold +"金币";
					
					Game.Gold += UI_2Jdk_Hunter.Wanted_gold;
					
					Game.Boss_gemasiTank_WantedSave = 1;
					PlayerPrefs.SetInt("Boss_gemasiTank_WantedSave",1);
				}
				#endregion
			}
			#endregion
			
		}
		#endregion
		#region Num = 1
		// The clamp keeps the index within 0..Wanted_NumMax: at 0, Clamp(-1, 0, 9) returns 0, so
		// the index never goes negative.
		if(Num == 1) {
			UI_2Jdk_Hunter.Wanted_Num = Mathf.Clamp(
				UI_2Jdk_Hunter.Wanted_Num -1, 0, UI_2Jdk_Hunter.Wanted_NumMax
			);
		}
		#endregion
		#region Num = 2
		// At the top, Clamp(10, 0, 9) returns 9, so this path never moves the index past
		// Wanted_NumMax.
		if(Num == 2) {
			UI_2Jdk_Hunter.Wanted_Num = Mathf.Clamp(
				UI_2Jdk_Hunter.Wanted_Num +1, 0, UI_2Jdk_Hunter.Wanted_NumMax
			);
		}
		#endregion
		
		// Starts the cooldown for every role, including clicks that changed nothing.
		on = true;
	}
}
