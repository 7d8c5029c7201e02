/*
 * Runs the dialogue box as a script player driven once per frame. The instance whose Num is 0
 * reads the static NpcSay_Num to choose a conversation and the static SayNum to choose its step.
 * Each LateUpdate it rewrites the portrait, text, choice captions and button layout, and performs
 * that step's side effects. Instances with Num 1, 2 or 3 only add 1, 100 or 200 to SayNum when
 * clicked. Other code starts a talk by setting NpcSay_Num and NpcSay_on; a script's last step
 * clears NpcSay_on, and the next LateUpdate resets the shared state and hides the panel.
 */
using UnityEngine;
//UI NPC对白 脚本

public class UI_NpcSay : MonoBehaviour {
	/// <summary>
	/// Role of this instance. 0 makes LateUpdate run the whole dialogue display. 1, 2 and 3 make
	/// OnClick add 1, 100 or 200 to SayNum and make LateUpdate only handle this object's own
	/// UIButton, so each of those objects must carry a UIButton component.
	/// </summary>
	public int Num;
	/// <summary>
	/// Captions of the two choice buttons. A choice step writes them in the same step that sets
	/// Xuan_on. They are blanked on every frame in which Xuan_on is false.
	/// </summary>
	public UILabel label_xuan1;
	public UILabel label_xuan2;
	/// <summary>
	/// True while the current step offers a choice. LateUpdate then hides Button_Next and shows
	/// both choice buttons. A choice step sets it, and the first step of the chosen branch or the
	/// idle reset clears it.
	/// </summary>
	bool Xuan_on;

	/// <summary>
	/// Shown or hidden every frame from Xuan_on. Only visible buttons take clicks, which keeps +1
	/// clicks away from choice steps and +100/+200 clicks away from plain steps once the layout has
	/// caught up.
	/// </summary>
	public UIButton Button_Next;
	public UIButton Button_Xuan1;
	public UIButton Button_Xuan2;

	/// <summary>
	/// Selects the conversation script. It is static so that any caller can set it, but the idle
	/// reset zeroes it on every frame in which NpcSay_on is false. A caller must therefore set it
	/// together with NpcSay_on before this LateUpdate runs, or once NpcSay_on is already true.
	/// </summary>
	public static int NpcSay_Num;//根据不同任务进度，播放不同对白
	/// <summary>
	/// Step within the current script. Plain steps count 0, 1, 2 and so on. A choice offered at
	/// step k jumps to 100+k for the first option or 200+k for the second, and then continues by
	/// +1. Example: script 9001 offers its choice at step 1, so accepting gives 101 and the next
	/// click gives 102, which ends the talk.
	/// </summary>
	public static int SayNum;//对白文字编号
	/// <summary>
	/// Random roll in 0..99, retaken on every idle frame and frozen once a conversation starts.
	/// Only script 9022 reads it, to pick one of its lines.
	/// </summary>
	int Say_temp;

	//-------------标签-------------

	public UILabel label_text;//NPC对白文字

	/// <summary>
	/// Favor readout. It is filled only when the portrait left by the previous frame matches one of
	/// three sprite names, and blanked otherwise.
	/// </summary>
	public UILabel label_feel;//NPC好感度文字

	/// <summary>
	/// Speaker portrait. Its spriteName is also read back every frame to choose which favor value
	/// label_feel shows, so setting the portrait also selects the favor readout.
	/// </summary>
	public UISprite icon;//NPCicon

	//----------Panel -------------

	public UIPanel Panel_NpcSay;//Npc说话面板

	/// <summary>
	/// Click latch for button instances. OnClick acts only while it is false and then sets it, and
	/// the next LateUpdate clears it. At most one SayNum change therefore lands between two
	/// LateUpdate passes of that button.
	/// </summary>
	bool on;
	/// <summary>
	/// Makes the item trade in step 101 of script 100009 happen once, although that step's code
	/// repeats every frame. The script's two closing steps clear it again.
	/// </summary>
	bool GetOn;

	/// <summary>
	/// Effect prefabs that scripts spawn at the world origin with the prefab's own rotation.
	/// Indices 0, 1, 4, 5 and 7 are used, so the array needs at least eight entries.
	/// </summary>
	public GameObject[] Say_obj;//对白时生成的效果物体
	/// <summary>
	/// Spawn latch. A step instantiates its effect only while this is false and then sets it, so
	/// the effect is spawned once even though the step's code runs every frame. Later steps set it
	/// back to false to re-arm the next spawn, and the idle reset clears it as well.
	/// </summary>
	bool Obj_on;
	//------------进入游戏一次--------
	void Start () {
		// The three latches start cleared, so the first click and the first spawn are not
		// swallowed.
		on = false;
		GetOn = false;
		Obj_on = false;
	}
	
	// Update is called once per frame
	void LateUpdate () {

		//----------UIButton 点击对白播放下一句-------
		if(Num != 0){
			// Runs only on button instances. A click set on, so here the button is disabled and
			// the latch released, which lets the next click count.
			if(on){
				this.GetComponent<UIButton>().isEnabled = false;
				on = false;
			}

			// Runs whenever on is false, including straight after the block above cleared it. The
			// button therefore ends every pass enabled.
			if(!on){
				this.GetComponent<UIButton>().isEnabled = true;
			}
		}

		// LateUpdate runs after every Update of the frame, so a talk started from another script's
		// Update is drawn in that same frame. Only Num 0 has a case here; button instances fall
		// through after the latch handling above.
		switch(Num){
			case 0:
				// Button layout is applied before the script switch, so it follows the Xuan_on
				// value left by the previous frame's step, and a choice appears one frame after
				// its step sets Xuan_on. Captions are blanked only while Xuan_on is false. That is
				// why a choice step can write its captions after this block and have them survive
				// the following frames.
				if(!Xuan_on){//播放对白
					Button_Next.gameObject.SetActive(true);
					Button_Xuan1.gameObject.SetActive(false);
					Button_Xuan2.gameObject.SetActive(false);
					label_xuan1.text = string.Empty;
					label_xuan2.text = string.Empty;
				}
				
				// Choice mode. The Next button is hidden, so only the +100 and +200 buttons can
				// move SayNum.
				if(Xuan_on){//播放是否选项
					Button_Next.gameObject.SetActive(false);
					Button_Xuan1.gameObject.SetActive(true);
					Button_Xuan2.gameObject.SetActive(true);

				}

				// Idle reset, repeated on every frame without a conversation. Step, script, texts,
				// portrait, latches and choice mode return to their start values and the panel is
				// hidden. It sits before the active block, so a script that clears NpcSay_on is
				// reset on the following frame, and its last text stays up for that one frame.
				if(!NpcSay_on){
					NpcSay_Num = 0;
					SayNum = 0;
					label_text.text = string.Empty;
					label_feel.text = string.Empty;
					label_xuan1.text = string.Empty;
					label_xuan2.text = string.Empty;
					// Npc_0 is the neutral portrait. No favor entry matches it, so the first
					// active frame of any talk shows no favor text.
					icon.spriteName = "Npc_0";
					// Random.Range with int bounds excludes the upper bound, so the roll is 0..99.
					// It is rerolled on each idle frame, and the value from the last idle frame is
					// the one script 9022 reads.
					Say_temp = Random.Range(0,100);
					Obj_on = false;
					Xuan_on = false;
					Panel_NpcSay.gameObject.SetActive(false);
					// Game.Stop is released only when neither UI_fire.UI_open nor UI_2Jdk.on is
					// set, so other open UI keeps it raised after the dialogue closes.
					if(!UI_fire.UI_open && !UI_2Jdk.on){//当每一个任务都结束后，不是在所有UI打开时，解除禁止控制角色走动状态
						Game.Stop = false;
					}

				}//当没有对白任务时

				// Active conversation. Everything below repeats on each frame until the current
				// script clears NpcSay_on.
				if(NpcSay_on){
					Panel_NpcSay.gameObject.SetActive(true);
					 
					// UI_2Jdk.on is forced off on every active frame, and the idle block checks
					// this flag before releasing Game.Stop.
					UI_2Jdk.on = false;
					// Game.Stop is raised only if none of UI_fire.UI_open, UI_fire.To_on,
					// MainCamera.Look_tag_on or Game.Dead is set. Otherwise the dialogue plays
					// without raising it.
					if(!UI_fire.UI_open && !UI_fire.To_on && !MainCamera.Look_tag_on && !Game.Dead){//当对白出现时，防止角色乱动
						Game.Stop = true;
					}

				// Reads the portrait left by the previous frame, because the script switch below
				// sets this frame's portrait only afterwards. On a talk's first frame the portrait
				// is still Npc_0 from the idle reset, so a favor value appears one frame later.
				switch(icon.spriteName){//好感读取

					case "Npc_110":
						// The bracketed hex codes are NGUI color tags. The favor value is inserted
						// between the full-width brackets on a second line.
						label_feel.text = "[DADADAFF]好感度[FFBA40FF]\n【"+Game_Team.Apc_Nina_feel+"】";
						break;
				
					case "Npc_124":
						label_feel.text = "[DADADAFF]好感度[FFBA40FF]\n【"+Game_Team.Apc_Kaluo_feel+"】";
						break;
				
					case "Npc_126":
						label_feel.text = "[DADADAFF]好感度[FFBA40FF]\n【"+Game_Team.Apc_Louis_feel+"】";
						break;
				
					// Any other portrait, Npc_0 included, clears the favor text.
					default:
						label_feel.text = string.Empty;
						break;
			
				}


				// Dispatch on the script number. A value with no case runs no step, so nothing
				// here clears NpcSay_on and the panel stays open with the text the idle reset
				// blanked. Inside a script, a SayNum with no case likewise leaves the previous
				// step's text on screen.
				switch(NpcSay_Num){//________________________0000_________________
					// Scripts 0, 1, 2, 7, 12 and 13 share one boss-intro shape. Step 0 spawns
					// Say_obj[7], step 1 re-arms Obj_on, step 2 spawns Say_obj[4], and step 3 ends
					// the talk.
					case 0:
						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_0";
								label_text.text =  "前方大型生物？";
								
								// Worked run: on the first frame of step 0, Obj_on is false, so
								// one clone is made and the latch is set; later frames of step 0
								// skip. Step 1 clears the latch on each of its frames, so step 2
								// spawns exactly once on its first frame.
								if(!Obj_on){
									Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
									Obj_on = true;
								}
							break;

						case 1:
							icon.spriteName = "Npc_0";
							label_text.text =  "巨石漫游者出现了！";
							
							Obj_on = false;
							break;

						case 2:
							icon.spriteName = "Npc_202";
							label_text.text =  "巨石漫游者："+"喔喔哇！！"+"哇！！";
							
							if(!Obj_on){
								Instantiate(Say_obj[4],Vector3.zero,Say_obj[4].transform.rotation);
								Obj_on = true;
							}
							break;


						// Ending step. Clearing NpcSay_on here lets the next frame's idle reset
						// zero SayNum and NpcSay_Num. This step writes no text, so step 2's line
						// stays visible for that single frame.
						case 3:
								NpcSay_on  = false;
							break;
						}
					break;

				// Same shape as script 0, with its own text and portrait.
				case 1:
						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_0";
								label_text.text =  "前方大型生物？";
								
								if(!Obj_on){
									Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
									Obj_on = true;
								}
							break;

						case 1:
							icon.spriteName = "Npc_0";
							label_text.text =  "沙漠巨鳄出现了！";
							
							Obj_on = false;
							break;

						case 2:
							icon.spriteName = "Npc_203";
							label_text.text =  "沙漠巨鳄："+"喔喔哇！！"+"哇！！";
							
							if(!Obj_on){
								Instantiate(Say_obj[4],Vector3.zero,Say_obj[4].transform.rotation);
								Obj_on = true;
							}
							break;


						case 3:
								NpcSay_on  = false;
							break;
						}
					break;

				// Same shape again; only the name and portrait differ.
				case 2:
						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_0";
								label_text.text =  "前方大型生物？";
								
								if(!Obj_on){
									Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
									Obj_on = true;
								}
							break;
				
						case 1:
							icon.spriteName = "Npc_0";
							label_text.text =  "流星蚁出现了！";
							
							Obj_on = false;
							break;

						case 2:
							icon.spriteName = "Npc_201";
							label_text.text =  "流星蚁："+"喔喔哇！！"+"哇！！";
							
							if(!Obj_on){
								Instantiate(Say_obj[4],Vector3.zero,Say_obj[4].transform.rotation);
								Obj_on = true;
							}
							break;


						case 3:
								NpcSay_on  = false;
							break;
						}
					break;
				
				// Scripts 3, 4, 9, 10 and 11 use the variant whose second effect is Say_obj[5];
				// the first effect still comes from index 7.
				case 3:
						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_0";
								label_text.text =  "戈麦斯战车出现了！";
								
								if(!Obj_on){
									Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
									Obj_on = true;
								}
							break;
				
						case 1:
							icon.spriteName = "Npc_206";
							label_text.text =  "戈麦斯战车：又是来送死的猎人吗？";
							
							Obj_on = false;
							break;

						case 2:
							icon.spriteName = "Npc_206";
							label_text.text =  "戈麦斯战车："+"轰隆！"+"轰隆！";
							
							if(!Obj_on){
								Instantiate(Say_obj[5],Vector3.zero,Say_obj[5].transform.rotation);
								Obj_on = true;
							}
							break;


						case 3:
								NpcSay_on  = false;
							break;
						}
					break;

				// Same as script 3, apart from text and portrait.
				case 4:
						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_0";
								label_text.text =  "死亡卡车出现了！";
								
								if(!Obj_on ){
									Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
									Obj_on = true;
								}
							break;
						
						case 1:
							icon.spriteName = "Npc_204";
							label_text.text =  "死亡卡车：又是来送死的猎人吗？";
							
							Obj_on = false;
							break;

						case 2:
							icon.spriteName = "Npc_204";
							label_text.text =  "死亡卡车："+"轰隆！"+"轰隆！";
							
							if(!Obj_on ){
								Instantiate(Say_obj[5],Vector3.zero,Say_obj[5].transform.rotation);
								Obj_on = true;
							}
							break;


						case 3:
								NpcSay_on  = false;
							break;
						}
					break;

				// Longest boss intro: five steps and three spawns, Say_obj[7] at step 0, [1] at
				// step 2 and [5] at step 4. Steps 1 and 3 each re-arm Obj_on, so every spawn fires
				// once, and step 5 ends the talk.
				case 5:
						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_0";
								label_text.text =  "巨型炮出现了！！";
								
								if(!Obj_on ){
									Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
									Obj_on = true;
								}
							break;
						
						case 1:
							icon.spriteName = "Npc_207";
							label_text.text =  "巨型炮：警告！警告！";
							
							Obj_on = false;
							break;

						case 2:
							icon.spriteName = "Npc_207";
							label_text.text =  "巨型炮："+"警告！阻止入侵者！";

							if(!Obj_on ){
								Instantiate(Say_obj[1],Vector3.zero,Say_obj[1].transform.rotation);
								Obj_on = true;
							}
							break;

						case 3:
							icon.spriteName = "Npc_207";
							label_text.text =  "巨型炮："+"电源启动！超电磁炮启动！";
							
							Obj_on = false;
							break;
						case 4:
							icon.spriteName = "Npc_207";
							label_text.text =  "巨型炮："+"轰隆！轰隆！";
							
							if(!Obj_on ){
								Instantiate(Say_obj[5],Vector3.zero,Say_obj[5].transform.rotation);
								Obj_on = true;
							}
							break;

						case 5:
								NpcSay_on  = false;
							break;
						}
					break;

				// Step 0 spawns Say_obj[1]. Step 1 does not re-arm, so Obj_on stays set until the
				// idle reset. Player.Name is read on every frame, so the line follows its current
				// value.
				case 6:
						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_0";
								label_text.text =  Player.Name+"：无法破坏巨型炮";

								if(!Obj_on ){
									Instantiate(Say_obj[1],Vector3.zero,Say_obj[1].transform.rotation);
									Obj_on = true;
								}

							break;

						case 1:
							icon.spriteName = "Npc_0";
							label_text.text =  Player.Name+"：重启前赶紧离开吧";
							
							break;
						
						case 2:
								NpcSay_on  = false;
							break;
						}
					break;

				// Same shape as script 0, but the portrait is Npc_208 from step 0 onwards instead
				// of Npc_0.
				case 7:
						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_208";
								label_text.text =  "前方大型生物？";
								
								if(!Obj_on){
									Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
									Obj_on = true;
								}
							break;
				
						case 1:
							icon.spriteName = "Npc_208";
							label_text.text =  "生化巨蟹出现了！";
							
							Obj_on = false;
							break;

						case 2:
							icon.spriteName = "Npc_208";
							label_text.text =  "生化巨蟹：喔喔哇！！"+"哇！！";
							
							if(!Obj_on){
								Instantiate(Say_obj[4],Vector3.zero,Say_obj[4].transform.rotation);
								Obj_on = true;
							}
							break;


						case 3:
								NpcSay_on  = false;
							break;
						}
					break;

				// Step 2 neither spawns nor re-arms, yet step 3 still spawns Say_obj[5], because
				// step 1 already cleared Obj_on and nothing set it in between.
				case 8:
						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_0";
								label_text.text =  "巨大侦查者接近了！";
								
								if(!Obj_on ){
									Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
									Obj_on = true;
								}
							break;
						
						case 1:
							icon.spriteName = "Npc_205";
							label_text.text =  "巨大侦查者降低了高度！";
							
							Obj_on = false;
							break;

						case 2:
							icon.spriteName = "Npc_0";
							label_text.text =  Player.Name+"：缺少对空武器！无法攻击！";
							
							break;

						case 3:
							icon.spriteName = "Npc_205";
							label_text.text =  "巨大侦查者："+"嗞嗞~"+"嗞嗞！";

							if(!Obj_on ){
								Instantiate(Say_obj[5],Vector3.zero,Say_obj[5].transform.rotation);
								Obj_on = true;
							}
							break;

						case 4:
								NpcSay_on  = false;
							break;
						}
					break;

				// Portrait Npc_209 from the first step; otherwise this is the [7]/[5] shape.
				case 9:
					switch(SayNum){
					case 0:
						icon.spriteName = "Npc_209";
						label_text.text =  "狂暴坦克出现了！";
						
						if(!Obj_on ){
							Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
							Obj_on = true;
						}
						break;
						
					case 1:
						icon.spriteName = "Npc_209";
						label_text.text =  "狂暴坦克：" + "摧毁目标！";
						
						Obj_on = false;
						break;
						
					case 2:
						icon.spriteName = "Npc_209";
						label_text.text =  "狂暴坦克：" + "轰隆！" + "轰隆！";
						
						if(!Obj_on ){
							Instantiate(Say_obj[5],Vector3.zero,Say_obj[5].transform.rotation);
							Obj_on = true;
						}
						break;
						
					case 3:
						NpcSay_on  = false;
						break;
					}
					break;
			// Npc_110 is one of the three sprite names the favor lookup knows, so from this talk's
			// second frame label_feel shows Game_Team.Apc_Nina_feel.
			case 10://愤怒的尼娜

				switch(SayNum){
				case 0:
					icon.spriteName = "Npc_110";
					label_text.text =  "愤怒的尼娜出现了！";
					
					if(!Obj_on ){
						Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
						Obj_on = true;
					}
					break;
					
				case 1:
					icon.spriteName = "Npc_110";
					label_text.text =  "愤怒的尼娜：" + "你给我站住！！";
					
					Obj_on = false;
					break;
					
				case 2:
					icon.spriteName = "Npc_110";
					label_text.text =  "愤怒的尼娜：" + "啊啊啊啊啊啊！！！";
					
					if(!Obj_on ){
						Instantiate(Say_obj[5],Vector3.zero,Say_obj[5].transform.rotation);
						Obj_on = true;
					}
					break;
					
				case 3:
					NpcSay_on  = false;
					break;
				}
				break;
			// Every step keeps portrait Npc_0, so no favor text appears during this talk.
			case 11://废墟领主

				switch(SayNum){
				case 0:
					icon.spriteName = "Npc_0";
					label_text.text =  "废墟领主出现了！";

					if(!Obj_on ){
						Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
						Obj_on = true;
					}
					break;
					
				case 1:
					icon.spriteName = "Npc_0";
					label_text.text =  "废墟领主：" + "垃圾！清理！";
					
					Obj_on = false;
					break;
					
				case 2:
					icon.spriteName = "Npc_0";
					label_text.text =  "废墟领主：" + "清理！垃圾！";
					
					if(!Obj_on ){
						Instantiate(Say_obj[5],Vector3.zero,Say_obj[5].transform.rotation);
						Obj_on = true;
					}
					break;
					
				case 3:
					NpcSay_on  = false;
					break;
				}
				break;

			// Same as script 7, with portrait Npc_210 throughout.
			case 12://嗜血变形虫

				switch(SayNum){
				case 0:
					icon.spriteName = "Npc_210";
					label_text.text =  "前方大型生物？";
					
					if(!Obj_on){
						Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
						Obj_on = true;
					}
					break;
					
				case 1:
					icon.spriteName = "Npc_210";
					label_text.text =  "嗜血变形虫出现了！";
					
					Obj_on = false;
					break;
					
				case 2:
					icon.spriteName = "Npc_210";
					label_text.text =  "嗜血变形虫：喔喔哇！！"+"哇！！";
					
					if(!Obj_on){
						Instantiate(Say_obj[4],Vector3.zero,Say_obj[4].transform.rotation);
						Obj_on = true;
					}
					break;
					
					
				case 3:
					NpcSay_on  = false;
					break;
				}
				break;

			// Same as script 7, with portrait Npc_212 throughout.
			case 13://双子鲨

				switch(SayNum){
				case 0:
					icon.spriteName = "Npc_212";
					label_text.text =  "前方大型生物？";
					
					if(!Obj_on){
						Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
						Obj_on = true;
					}
					break;
					
				case 1:
					icon.spriteName = "Npc_212";
					label_text.text =  "双子鲨出现了！";
					
					Obj_on = false;
					break;
					
				case 2:
					icon.spriteName = "Npc_212";
					label_text.text =  "双子鲨：喔喔哇！！"+"哇！！";
					
					if(!Obj_on){
						Instantiate(Say_obj[4],Vector3.zero,Say_obj[4].transform.rotation);
						Obj_on = true;
					}
					break;
					
					
				case 3:
					NpcSay_on  = false;
					break;
				}
				break;

			// Five steps. The spawn comes at step 0 only, and step 4 ends the talk.
			case 14://机动要塞

				switch(SayNum){
				case 0:

					// Written on every frame in which step 0 is shown. Each write stores the same
					// value, so the stored result equals a single write.
					PlayerPrefs.SetInt("FeederTask_00010_Save",1);//【任务】第10话——复仇者 方面可见接近要塞以来行动
					icon.spriteName = "Npc_0";
					label_text.text =  "机动要塞？";

					if(!Obj_on){
						Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
						Obj_on = true;
					}
					break;
					
				case 1:
					icon.spriteName = "Npc_0";
					label_text.text =  "……";

					break;
					
				case 2:
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"：第9使徒！";
					
					break;

				case 3:
					icon.spriteName = "Npc_0";
					label_text.text =  "尾部有条攀绳";
					
					break;
					
				case 4:
					NpcSay_on  = false;
					break;
				}
				break;

			// Two lines, then the talk ends at step 2; only step 0 spawns.
			case 15://第9使徒

				switch(SayNum){
				case 0:

					icon.spriteName = "Npc_0";
					label_text.text =  "第9使徒：可恨的人类，要毁灭我吗？";
					
					if(!Obj_on){
						Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
						Obj_on = true;
					}
					break;
					
				case 1:
					icon.spriteName = "Npc_0";
					label_text.text =  "第9使徒：人类不得不被消灭！";

					break;
					
				case 2:

					NpcSay_on  = false;
					break;
				}
				break;
				
//=============================================9000====================

				case 9001:
					// Script 9001 is the first branching layout: steps 0 and 1, then either
					// 101–102 or 201–202.
					switch(SayNum){
						case 0:

							icon.spriteName = "Npc_114";
							label_text.text =  "波布警察："+"小心附近的怪物袭击";

							break;

						case 1:
							icon.spriteName = "Npc_114";
							label_text.text =  "波布警察："+"我们将保护你";

							// Choice at step 1. The captions are written after the block that
							// blanks them, so they persist once Xuan_on reads true on the next
							// frame. Accepting gives 1+100=101; refusing gives 1+200=201.
							Xuan_on = true;//弹出选项
							label_xuan1.text = "接受";
							label_xuan2.text = "拒绝";
							break;

						// The first step of the accept branch turns choice mode off. On the next
						// frame Button_Next returns, and +1 clicks resume: 101 then 102.
						case 101:
							icon.spriteName = "Npc_0";
							label_text.text =  Player.Name+"："+"随便你们";

							Xuan_on = false;//关闭选项
							break;

						case 102:

							NpcSay_on  = false;
							break;


						// The refuse branch sets Apc_Police1.Apc_No on every frame this step
						// shows; the next click reaches 202 and ends the talk.
						case 201:
							icon.spriteName = "Npc_0";
							label_text.text =  Player.Name+"："+"走开！";
							
							Xuan_on = false;//关闭选项
							Apc_Police1.Apc_No = true;
							break;

						case 202:
							
							NpcSay_on  = false;
							break;

						}
					break;

				// Scripts 9002–9005 and 9010 are plain two-line talks that end at step 2 with no
				// state changes.
				case 9002:
					switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"我是机械师卢卡";
						
						break;
						
					case 1:
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"最喜欢玩基械了";

						break;
						
					case 2:
						
						NpcSay_on  = false;
						break;
						
					}
					break;

			case 9003:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_102";
					label_text.text =  "我的战车坏了，呜呜……";
					
					break;
					
				case 1:
					icon.spriteName = "Npc_102";
					label_text.text =  "伊利亚："+"哦哦，"+"我叫伊利亚，是个猎人……呜呜……";

					break;
					
				case 2:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			case 9004:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_103";
					label_text.text =  "多洛雷斯："+"我叫多洛雷斯";
					
					break;
					
				case 1:
					icon.spriteName = "Npc_103";
					label_text.text =  "多洛雷斯："+"战士也会开车的好吗";

					break;
					
				case 2:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			case 9005:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_116";
					label_text.text =  "耶达："+"我叫耶达";
					
					break;
					
				case 1:
					icon.spriteName = "Npc_116";
					label_text.text =  "耶达："+"信不信我一发炮弹就能将这里改变";

					break;
					
				case 2:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			case 9010://三队长队员

				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"你好，我叫尼娜";
					
					break;
					
				case 1:
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"想加入我们灰色者吗？";

					break;
					
				case 2:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			// Script 9011 picks one of five sub-scripts from live game state on every frame, so
			// the conditions are re-evaluated at every step, not only when the talk starts.
			case 9011://三队长

				// The invitation path needs Boss_Apostle9_Kill at 1, Apc_ComeBack_Max below 3, and
				// Apc_Nina_on at 0. For example, Apc_ComeBack_Max at 3 falls through to the plain
				// greeting in the final else.
				if(Game.Boss_Apostle9_Kill == 1 && Game_Team.Apc_ComeBack_Max <3 && Game_Team.Apc_Nina_on == 0){//第9使徒大战结束后，且队伍里的角色小于n时才会弹出邀请

					// Favor and Hunter_GaE both at 0 or above offer the join choice.
					if(Game_Team.Apc_Nina_feel >= 0 && Game_Hunter.Hunter_GaE >= 0){//如果好感大于等于0，且猎人善恶大于0
						
						switch(SayNum){
						case 0:
						
							icon.spriteName = "Npc_110";
							label_text.text =  "尼娜："+"嗯……有什么事吗？"+Player.Name;
							
							break;
							
						case 1:
							icon.spriteName = "Npc_110";
							label_text.text =  "尼娜："+"需要我帮忙吗？";

							break;
							
						case 2:
							
							icon.spriteName = "Npc_0";
							label_text.text =  Player.Name+"：……";
							
							// Choice at step 2 leads straight to 102 or 202, with no further text
							// steps in either branch.
							Xuan_on = true;//弹出选项
							label_xuan1.text = "好的";
							label_xuan2.text = "离开";
							break;

						// Joining sets the party flag in memory and in PlayerPrefs, raises
						// Game_Team.ReTurn, copies Game.Player_V3 into Game_Team.Apc_ComeBack_V3,
						// requests the join notice, and ends the talk, all in one frame.
						case 102:
							Game_Team.Apc_Nina_on = 1;
							PlayerPrefs.SetInt("Apc_Nina_on",1);

							Game_Team.ReTurn = true;//回按钮复位
							Game_Team.Apc_ComeBack_V3 = Game.Player_V3;

							UI_fire.Say_inTeam_on = true;//【提示】加入成功
							Xuan_on = false;//关闭选项
							NpcSay_on  = false;
							break;


						// Declining only leaves choice mode and ends the talk.
						case 202:
							Xuan_on = false;//关闭选项
							NpcSay_on  = false;
							break;

						}
					}else if(Game_Team.Apc_Nina_feel < 0 && Game_Hunter.Hunter_GaE > 0 && Game_Hunter.Hunter_GaE >= -20){//如果好感小于0，且猎人善恶大于0
						
						// Reached with favor below 0 and Hunter_GaE above 0, for example favor -5
						// and GaE 10.
						switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_110";
							label_text.text =  "尼娜："+"有什么事吗？";
							
							break;
							
						case 1:
							icon.spriteName = "Npc_110";
							label_text.text =  "尼娜："+"下次再说吧，我很忙";

							break;
							
						case 2:
							
							NpcSay_on  = false;
							break;
							
						}
					}else if(Game_Team.Apc_Nina_feel < 0 && Game_Hunter.Hunter_GaE < -20){//如果好感小于0，且猎人善恶小于-20
						
						// Favor below 0 with Hunter_GaE below -20, for example favor -5 and GaE
						// -30.
						switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_110";
							label_text.text =  "尼娜："+"感觉你变了呢";
							
							break;
						
						case 1:
							
							NpcSay_on  = false;
							break;
							
						}
					}else{//其余情况

						// Remaining cases: favor below 0 with GaE from -20 to 0, or favor at 0 or
						// above with GaE below 0. Example with favor -5 and GaE 0: the first test
						// fails on favor, the second on GaE > 0, and the third on GaE < -20, so
						// this branch runs.
						switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_110";
							label_text.text =  "尼娜不想搭理你了";
							
							break;
						
						case 1:
							
							NpcSay_on  = false;
							break;
							
						}
					}
				}else{

					// Greeting used whenever the invitation gate above is not met.
					switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_110";
						label_text.text =  "尼娜："+"你好，我叫尼娜";
						
						break;
						
					case 1:
						icon.spriteName = "Npc_110";
						label_text.text =  "尼娜："+"这里还不错吧……虽然是在地下，但是空气却是好好的呢";

						break;
						
					case 2:
						
						NpcSay_on  = false;
						break;
						
					}
				}
				break;

			// Scripts 9012, 9013, 9014 and 9018 are one-line remarks that end at step 1.
			case 9012:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"不错的摩托车";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			case 9013:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_111";
					label_text.text =  "帕鲁："+"红毛小子，战争可不是你们猎人能玩的游戏";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			case 9014:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"不错的战车";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			// Scripts 9015, 9016 and 9017 have two lines each and end at step 2.
			case 9015:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_119";
					label_text.text =  "莉娜："+"……（看着我）";
					
					break;
					
				case 1:
					icon.spriteName = "Npc_119";
					label_text.text =  "莉娜："+"……（低下头），你好……，我是莉娜";
					
					break;
					
				case 2:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			case 9016:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_123";
					label_text.text =  "迪奇尔："+"我是迪奇尔！";
					
					break;
					
				case 1:
					icon.spriteName = "Npc_123";
					label_text.text =  "迪奇尔："+"嗯嗯（挠头中……），资源紧缺怎么办……";
					
					break;
					
				case 2:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			case 9017:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_120";
					label_text.text =  "雷欧："+"我叫雷欧，是这里的机械师";
					
					break;
					
				case 1:
					icon.spriteName = "Npc_120";
					label_text.text =  "雷欧："+"不好意思啊，最近是没法去工作了……";
					
					break;
					
				case 2:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			case 9018:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "在睡呢，挺辛苦的样子，就不要打扰了吧";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;


			// Script 9019 checks task 4 states before the invitation. Save 0 with Boss_Amoeba_Kill
			// at 1 starts the task, 1 repeats a reminder, and 3 and 4 advance the task. Any other
			// state (0 without the kill, 2, 9999 and so on) reaches the invitation test or the
			// default greeting.
			case 9019://灰色者第二队队长

				if(Game.Boss_Amoeba_Kill == 1 && FeederTask_00004.FeederTask_00004_Save == 0){//如果漆黑变形虫打到了，任务4接取。

					switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"听说你干掉了矿洞那个变形虫？不错嘛";
						
						break;
						
					case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"看来关于你的传言是真的啊";
						
						break;
						
					case 2:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"难怪尼娜会跑来和我们推荐";
						
						break;
						
					case 3:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"不过还是再考验考验你";
						
						break;
						
					case 4:
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"找个地方，我们打一场吧";

						break;
						
					// The final step stores 1, so the next talk takes the save==1 branch. Script
					// 100011 later stores 2, and 100012 or 100014 store 3.
					case 5:
						
						// The static field and the PlayerPrefs key receive the same value
						// together, and the talk ends in the same frame, so this runs only once.
						FeederTask_00004.FeederTask_00004_Save = 1;
						PlayerPrefs.SetInt("FeederTask_00004_Save",FeederTask_00004.FeederTask_00004_Save);

						NpcSay_on  = false;
						break;
					}
				}else if(FeederTask_00004.FeederTask_00004_Save == 1){//如果任务4接取了
					// Reminder shown while the duel is pending; it changes no state.
					switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"走啊！";
						
						break;
						
					case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"去岛上等我！";
						
						break;
						
					case 2:
						
						NpcSay_on  = false;
						break;
					}
				}else if(FeederTask_00004.FeederTask_00004_Save == 3){//如果任务4接取了并打倒卡洛了

					// After the duel. Step 5 stores 4, so this text plays only once and the next
					// talk takes the save==4 branch.
					switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"痛痛痛……";
						
						break;
						
					case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"其实我们这里都是女人比较强……";
						
						break;
						
				case 2:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"怎样？";
						
						break;
						
				case 3:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"算了，看来你也不打算加入我们的";
						
						break;
				case 4:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"不过只要不是敌人，我们还是很欢迎你待在这里";
						
						break;
						
					case 5:
						
						FeederTask_00004.FeederTask_00004_Save = 4;
						PlayerPrefs.SetInt("FeederTask_00004_Save",FeederTask_00004.FeederTask_00004_Save);


						NpcSay_on  = false;
						break;
					}
					
				}else if(FeederTask_00004.FeederTask_00004_Save == 4){//如果任务4接取了并打倒卡洛了 并且已经说了话了

					// Save 4 plays the follow-up and stores 9999. From then on the invitation test
					// or the default greeting applies.
					switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"我们的组织其实并没有什么目的";
						
						break;
						
					case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"都是些无家可归的人们";
						
						break;
						
				case 2:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"看到同样可怜的人就救回来，没想到就这样发展起来了";
						
						break;
						
				case 3:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"哈哈";
						
						break;
				case 4:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"我要准备出去找点物资了";
						
						break;
						
					case 5:
						
						FeederTask_00004.FeederTask_00004_Save = 9999;
						PlayerPrefs.SetInt("FeederTask_00004_Save",FeederTask_00004.FeederTask_00004_Save);


						NpcSay_on  = false;
						break;
					}
					
				}else if(Game.Boss_Apostle9_Kill == 1 && Game_Team.Apc_ComeBack_Max <3 && Game_Team.Apc_Kaluo_on == 0){//第9使徒大战结束后，且队伍里的角色小于n时才会弹出邀请
					
					// Same gate and join/decline steps as script 9011, but using the Kaluo flags
					// and favor.
					if(Game_Team.Apc_Kaluo_feel >= 0 && Game_Hunter.Hunter_GaE >= 0){//如果好感大于等于0，且猎人善恶大于0
						
						switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_124";
							label_text.text =  "卡洛："+"有什么好玩的事情吗？";
							
							break;
							
						case 1:
							icon.spriteName = "Npc_124";
							label_text.text =  "卡洛："+"带上我啊";
							
							break;
							
						case 2:
							
							icon.spriteName = "Npc_0";
							label_text.text =  Player.Name+"：……";
							
							// Choice at step 2: 102 joins, 202 declines; both end in the same
							// frame.
							Xuan_on = true;//弹出选项
							label_xuan1.text = "好的";
							label_xuan2.text = "离开";
							break;
							
						// Joining writes Apc_Kaluo_on to memory and PlayerPrefs, raises ReTurn,
						// copies Game.Player_V3, requests the join notice, and ends the talk.
						case 102:
							Game_Team.Apc_Kaluo_on = 1;
							PlayerPrefs.SetInt("Apc_Kaluo_on",1);

							Game_Team.ReTurn = true;//回按钮复位
							Game_Team.Apc_ComeBack_V3 = Game.Player_V3;

							UI_fire.Say_inTeam_on = true;//【提示】加入成功
							Xuan_on = false;//关闭选项
							NpcSay_on  = false;
							break;
							
							
						case 202:
							Xuan_on = false;//关闭选项
							NpcSay_on  = false;
							break;
							
						}
					}else if(Game_Team.Apc_Kaluo_feel < 0 && Game_Hunter.Hunter_GaE >= 0){//如果好感小于0，且猎人善恶大于0
						
						// Favor below 0 with Hunter_GaE at 0 or above.
						switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_124";
							label_text.text =  "卡洛："+"有什么事吗？";
							
							break;
							
						case 1:
							
							icon.spriteName = "Npc_124";
							label_text.text =  "卡洛："+"我才不想和菜鸟出门呢";
							
							break;
							
						case 2:
							
							NpcSay_on  = false;
							break;
							
						}
					}else if(Game_Team.Apc_Kaluo_feel < 0 && Game_Hunter.Hunter_GaE < 0 && Game_Hunter.Hunter_GaE >= -20){//如果好感小于0，且猎人善恶小于0
						
						// Favor below 0 with Hunter_GaE from -20 up to -1.
						switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_124";
							label_text.text =  "卡洛："+"这里不欢迎暴戾的人";
							
							break;
							
						case 1:
							
							NpcSay_on  = false;
							break;
							
						}
					}else{//其余情况
						
						// Left over: favor below 0 with GaE under -20, or favor at 0 or above with
						// GaE below 0. For example, favor 5 with GaE -3 fails the first test on
						// GaE and the other two on favor.
						switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_124";
							label_text.text =  "卡洛不想搭理你了";
							
							break;
							
						case 1:
							
							NpcSay_on  = false;
							break;
							
						}
					}
					
				}else{//如果条件不符合

					// Greeting used when no task 4 branch and no invitation applies.
					switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"灰色者第二队队长，卡洛";
						
						break;
						
					case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"你不会是来捣乱的吧？";
						
						break;
						
					case 2:
						
						NpcSay_on  = false;
						break;
						
					}
				}

				break;


			// Three lines with no state changes; the talk ends at step 3.
			case 9020:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_125";
					label_text.text =  "亚当博士："+"你好，我是Doctor~亚当";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_125";
					label_text.text =  "亚当博士："+"有些学者喜欢研究如何使生命重生，而我更喜欢使生命永生";
					
					break;
					
				case 2:
					
					icon.spriteName = "Npc_125";
					label_text.text =  "亚当博士："+"钢铁的身躯，超越机械的能力，绝对强大的生命力";
					
					break;
					
				case 3:
					
					NpcSay_on  = false;
					break;
					
				}
				break;


			// Two lines, ending at step 2.
			case 9021:
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_122";
					label_text.text =  "小女孩："+"你看见过我的小熊吗？";
					
					break;

				case 1:
					icon.spriteName = "Npc_122";
					label_text.text =  "小女孩："+"呜呜……";
					
					break;
					
				case 2:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			// Script 9022 shows one line chosen by Say_temp. The choice stays fixed for the whole
			// talk, because Say_temp is rerolled only while idle.
			case 9022://士兵

				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_127";

					// Rolls 0 through 10 each select their own line, 1 chance in 100 each. Rolls
					// 11 to 99 fall to the default, so 89 talks in 100 show the generic line.
					// Example: Say_temp 57 gives the default line.
					switch(Say_temp){
					case 0:
						
						label_text.text =  "灰色者士兵："+"当兵后悔两年，不当兵后悔一辈子呀！";
						break;
						
					case 1:
						
						label_text.text =  "灰色者士兵："+"One is the wolf, the wolf is lifelong!";
						break;
						
					case 2:
						
						label_text.text =  "灰色者士兵："+"其实莉娜比尼娜好看多了";
						break;
						
					case 3:
						
						label_text.text =  "灰色者士兵："+"一！二！三！四！";
						break;
						
				case 4:

						label_text.text =  "灰色者士兵："+"解放统战联盟总部的装备要远比我们这里强大";
						break;
						
				case 5:

						label_text.text =  "灰色者士兵："+"到处走走，自然知道的就多了";
						break;

					case 6:

						label_text.text =  "灰色者士兵："+"上次和诺亚机械军团的战斗，真是太可怕了";
						break;

					case 7:

						label_text.text =  "灰色者士兵："+"亚当博士真是个疯狂的人";
						break;

					case 8:

						label_text.text =  "灰色者士兵："+"掠夺者那群懦夫";
						break;

					case 9:
						
						label_text.text =  "灰色者士兵："+"听说很久以前有着可以毁灭国家的武器，传真机械跟那些比起来算什么";
						break;

					case 10:
						
						label_text.text =  "灰色者士兵："+"NR战车以前是哪都有的民用型战车，自带AI电脑，所以很容易就被诺亚控制了";
						break;

					default:
						
						label_text.text =  "灰色者士兵："+"请你别到处乱跑，很危险的";
						break;
					}

					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		// Scripts 9023, 9024, 9025 and 9027 are one-line remarks. Script 9026 has four lines and
		// ends at step 4.
		case 9023://野店灰色者基地

				switch(SayNum){
				case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"控制这边区域线路的电脑";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;


		case 9024://大厅电脑

				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"电脑没有启动";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		case 9025://掠夺者俘虏

				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_128";
					label_text.text =  "掠夺者俘虏："+"滚开！";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;


		case 9026://掠夺者红色者

				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_112";
					label_text.text =  "掠夺者俘虏："+"制造点小小骚动，打乱原有的秩序";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_112";
					label_text.text =  "掠夺者俘虏："+"然后一切就变得混乱了";
					
					break;
					
				case 2:
					
					icon.spriteName = "Npc_112";
					label_text.text =  "掠夺者俘虏："+"而我就是混乱的代表，你知道混乱的好处不？";
					
					break;
					
				case 3:
					
					icon.spriteName = "Npc_112";
					label_text.text =  "掠夺者俘虏："+"它能带来公平";
					
					break;
					
				case 4:
					
					NpcSay_on  = false;
					break;
					
				}
				break;


		case 9027://小熊

			switch(SayNum){
			case 0:
					
					icon.spriteName = "Npc_129";
					label_text.text =  "小男孩："+"嗯？我叫小熊";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		// Choice at step 0, so the branches are steps 100 and 200, each finishing in one frame.
		case 9028://迷你游戏

			switch(SayNum){
				case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"要玩一把吗？";

						// The captions are set here on every frame of step 0; they stay visible
						// because the blanking block skips while Xuan_on is true.
						Xuan_on = true;//弹出选项
						label_xuan1.text = "好的";
						label_xuan2.text = "离开";
						break;

					// Accepting logs, leaves choice mode, raises UI_open.OpenGame_FrogRace_on, and
					// ends the talk in one frame.
					case 100:

					Debug.Log("进入游戏");

						Xuan_on = false;//关闭选项

						UI_open.OpenGame_FrogRace_on = true;

						NpcSay_on  = false;
						break;


					case 200:
						Xuan_on = false;//关闭选项
						NpcSay_on  = false;
						break;

				}
			break;

		case 9029://教堂前救助女孩

			switch(SayNum){
				case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "？？？："+"啊！啊！救我！";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		// Step 2 sets Npc_Boss_Amoeba_Girl.On and ShakeCamera.Zhendong on every frame it is shown.
		// Step 3 spawns Say_obj[7] once, because no earlier step set Obj_on, and ends in the same
		// frame.
		case 9030:

			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"救我！";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"救我！！";
					
					break;
					
				case 2:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"救！我？哈哈捉到你啦~";
					Npc_Boss_Amoeba_Girl.On = true;
					ShakeCamera.Zhendong = true;
					break;
					
				case 3:
					if(!Obj_on){
						Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
						Obj_on = true;
					}
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		case 9031:

			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"可怜的小狗啊";
					
					break;
					
				case 1:

					NpcSay_on  = false;
					break;
					
				}
				break;

		// Choice at step 3 leads to 103 or 203, and both end in one frame. These steps leave
		// Xuan_on set; the idle reset on the next frame clears it.
		case 9032://小熊墓碑

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"失败者吗？在这荒凉的地方";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "翻看了物品";
					
					break;
					
				case 2:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"也没留下名字吗";
					
					break;

				case 3:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "带他离开这里吗？";
					
					Xuan_on = true;//弹出选项
					label_xuan1.text = "好的";
					label_xuan2.text = "离开";
					break;
					
				case 103:
					
					// Accepting stores task 6 state 2 in memory and PlayerPrefs, and sets
					// FeederTask_00006.Tow_on before ending.
					FeederTask_00006.FeederTask_00006_Save = 2;
					PlayerPrefs.SetInt("FeederTask_00006_Save",FeederTask_00006.FeederTask_00006_Save);//【进度】埋葬的小熊已安抚，并且返回找水队长

					FeederTask_00006.Tow_on = true;//吊车队战车在身后跟随

					NpcSay_on  = false;
					break;
					
				case 203:
					
					NpcSay_on  = false;
					break;

					}
				break;

		// Choice at step 0 leads to 100 or 200.
		case 9033://小熊墓碑 - 亲自埋葬
				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"就安葬在这里吗？";
					
					Xuan_on = true;//弹出选项
					label_xuan1.text = "好的";
					label_xuan2.text = "离开";
					break;
					
				case 100:

					// Accepting sets the Player_Tow tombstone flag, stores task 6 as 9999 and task
					// 9 as 1, both saved, and then ends the talk.
					Player_Tow.Tombstone_FeederTask_00006_on = true;//任务6 - 小熊墓碑

					FeederTask_00006.FeederTask_00006_Save = 9999;
					PlayerPrefs.SetInt("FeederTask_00006_Save",FeederTask_00006.FeederTask_00006_Save);//【进度】埋葬的小熊已安抚，并且返回找水队长


					FeederTask_00009.FeederTask_00009_Save = 1;//开启任务9 - 小熊小队 - 进行中 - 调查消失的机械
					PlayerPrefs.SetInt("FeederTask_00009_Save",FeederTask_00009.FeederTask_00009_Save);
					
					NpcSay_on  = false;
					break;
					
				case 200:

					NpcSay_on  = false;
					break;
					
				}
				break;

		// One-line remark, ending at step 1.
		case 9034://小熊墓碑

				switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "没有名字的墓碑";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		// Branches on Game.User_Num. Value 0 gets three steps, including the task 9 update; any
		// other value gets two. The two ifs test opposite conditions, so exactly one runs per
		// frame.
		case 9035://有人叫你下车

			if(Game.User_Num == 0){//第一驾驶员

				switch(SayNum){
				case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"愚蠢……";
					
					break;
					
				case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "带上了战车";

						// Stores task 9 state 3 on every frame step 1 is shown, always with the
						// same value.
						FeederTask_00009.FeederTask_00009_Save = 3;//任务9 - 小熊小队 - 已完成
						PlayerPrefs.SetInt("FeederTask_00009_Save",FeederTask_00009.FeederTask_00009_Save);//【进度】带上队友的战车 - 任务 - 9 小熊小队
					
					break;

				case 2:

						// Raises UI_fire.Say_closedoor_on in the same frame that ends the talk.
						UI_fire.Say_closedoor_on = true;

						NpcSay_on  = false;
						break;
					}
			}
			

			if(Game.User_Num != 0){//非第一驾驶员

				switch(SayNum){
				case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"愚蠢……";
					
				break;
					
				case 1:

					UI_fire.Say_closedoor_on = true;

					NpcSay_on  = false;
					break;
				}
			}
			break;

		case 9036://入侵者监测到

			switch(SayNum){
				case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "第9使徒："+"上传入侵者信息！";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		// Step 1 ends the talk and may also advance task 10.
		case 9037://第一队队长路易斯

			switch(SayNum){
				case 0:
					icon.spriteName = "Npc_126";
					label_text.text =  "金发女战士："+"快离开这里！";
						
					

					break;
					
				case 1:


					NpcSay_on  = false;

				//（看到第9使徒  - 顺便触发 任务10 - 复仇者）
					if(Game_Task.Task_Main_ID >= 30){
						// Only when Task_Main_ID is at least 30. At 29, for example, task 10 is
						// left as it was.
						FeederTask_00010.FeederTask_00010_Save = 2;
						PlayerPrefs.SetInt("FeederTask_00010_Save",2);
					}

					break;
					
				}
				break;

		// Scripts 9038–9042 are one-line remarks that end at step 1 with no state changes.
		case 9038://第二队队长卡洛

			switch(SayNum){
				case 0:
					icon.spriteName = "Npc_111";
					label_text.text =  "男战士："+"红毛小子,快离开这里！";
					
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;


		case 9039://第三队队长尼娜

			switch(SayNum){
				case 0:
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"分头行事吧，小心点";
					
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		case 9040://队友卡洛

			switch(SayNum){
				case 0:
					icon.spriteName = "Npc_124";
					label_text.text =  "卡洛："+"分头行事吧";
					
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		case 9041://队友路易斯

			switch(SayNum){
				case 0:
					icon.spriteName = "Npc_126";
					label_text.text =  "路易斯："+"哟呵，那么这边的小麻烦就交给你啦";
					
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		case 9042://队友帕鲁

				switch(SayNum){
				case 0:
					icon.spriteName = "Npc_111";
					label_text.text =  "男战士："+"哼";
					
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		// The Louis invitation uses the same gate as script 9011, but needs Hunter_GaE of at least
		// 20 to offer the join choice.
		case 9043://路易斯
			if(Game.Boss_Apostle9_Kill == 1 && Game_Team.Apc_ComeBack_Max <3 && Game_Team.Apc_Louis_on == 0){//第9使徒大战结束后，且队伍里的角色小于n时才会弹出邀请
				if(Game_Team.Apc_Louis_feel >= 0 && Game_Hunter.Hunter_GaE >= 20){//如果好感大于等于0，且猎人善恶大于等于20

						switch(SayNum){
							case 0:
								icon.spriteName = "Npc_126";
								label_text.text =  "路易斯："+"又遇上什么搞不定的事吗？";
							
							break;
							
						case 1:
							icon.spriteName = "Npc_126";
							label_text.text =  "路易斯："+"说吧，姐姐帮你";
							
							break;
							
						case 2:
							
							icon.spriteName = "Npc_0";
							label_text.text =  Player.Name+"：……";

							// Choice at step 2: 102 joins and 202 declines, each in one frame.
							Xuan_on = true;//弹出选项
							label_xuan1.text = "好的";
							label_xuan2.text = "离开";
							break;

						// Joining writes Apc_Louis_on to memory and PlayerPrefs, raises ReTurn,
						// copies Game.Player_V3, and requests the join notice.
						case 102:
								Game_Team.Apc_Louis_on = 1;
							PlayerPrefs.SetInt("Apc_Louis_on",1);

								Game_Team.ReTurn = true;//回按钮复位
								Game_Team.Apc_ComeBack_V3 = Game.Player_V3;

								UI_fire.Say_inTeam_on = true;//【提示】加入成功
								Xuan_on = false;//关闭选项
								NpcSay_on  = false;
								break;

								
							case 202:
								Xuan_on = false;//关闭选项
								NpcSay_on  = false;
								break;

						}
					}else if(Game_Team.Apc_Louis_feel >= 0 && Game_Hunter.Hunter_GaE >= 0 && Game_Hunter.Hunter_GaE < 20){//如果好感大于等于0，且猎人善恶大于0

							// Favor at 0 or above with Hunter_GaE from 0 to 19.
							switch(SayNum){
							case 0:
								icon.spriteName = "Npc_126";
								label_text.text =  "路易斯瞪了你一眼";
								
								break;
							
							case 1:
								
								NpcSay_on  = false;
								break;
								
							}
					}else if(Game_Team.Apc_Louis_feel >= 0 && Game_Hunter.Hunter_GaE < 0 && Game_Hunter.Hunter_GaE >= -20){//如果好感大于等于0，且猎人善恶小于0
						
						// Favor at 0 or above with Hunter_GaE from -20 to -1.
						switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_126";
							label_text.text =  "路易斯："+"看错你了呢，小子";
							
							break;
							
						case 1:
							
							NpcSay_on  = false;
							break;
							
						}
					}else{//其余情况
						
						// Everything else, including any negative favor. Favor -1 with GaE 50
						// fails all three tests, because each one requires favor of at least 0.
						switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_126";
							label_text.text =  "路易斯不想搭理你了";
							
							break;
							
						case 1:
							
							NpcSay_on  = false;
							break;
							
						}
					}

			}else{//如果条件不满足

				// Greeting used when the invitation gate is not met.
				switch(SayNum){
				case 0:
						
						icon.spriteName = "Npc_126";
						label_text.text =  "路易斯："+"可爱的小子啊，我是灰色者第一队长，路易斯";

						break;

				case 1:
					


					NpcSay_on  = false;
					break;

					}
				}
				break;

		// Scripts 9044–9046 let a party member leave. The choice comes at step 1; 101 keeps the
		// member and 201 dismisses them.
		case 9044://队友离队卡洛

			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_124";
					label_text.text =  "卡洛："+"废话少说，我可是很忙的";
					
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"：……";

					Xuan_on = true;//弹出选项
					label_xuan1.text = "没事";
					label_xuan2.text = "解散";
					break;
					
				case 101:
					
					Xuan_on = false;//关闭选项
					NpcSay_on  = false;
					break;
					
				case 201:
						// Dismissal clears the party flag and writes 99999999 to the member's and
						// the tank's Hp, each in memory and in PlayerPrefs. It then raises ReTurn
						// and ends the talk.
						Game_Team.Apc_Kaluo_on = 0;
					PlayerPrefs.SetInt("Apc_Kaluo_on",0);
						Apc_Kaluo.Hp = 99999999;
					PlayerPrefs.SetInt("Apc_Kaluo_Hp",99999999);
						Apc_KaluoTank.Hp = 99999999;
					PlayerPrefs.SetInt("Apc_KaluoTank_Hp",99999999);
						Game_Team.ReTurn = true;//回按钮复位

						Xuan_on = false;//关闭选项
						NpcSay_on  = false;
						break;
						
					}
				break;

		case 9045://队友离队尼娜

			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"你想干什么啊？";
					
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"：……";
					
					Xuan_on = true;//弹出选项
					label_xuan1.text = "没事";
					label_xuan2.text = "解散";
					break;
					
				case 101:
					
					Xuan_on = false;//关闭选项
					NpcSay_on  = false;
					break;
					
				// Same dismissal for the Nina flags, with Apc_NinaMoto as the vehicle.
				case 201:
					Game_Team.Apc_Nina_on = 0;
					PlayerPrefs.SetInt("Apc_Nina_on",0);
					Apc_Nina.Hp = 99999999;
					PlayerPrefs.SetInt("Apc_Nina_Hp",99999999);
					Apc_NinaMoto.Hp = 99999999;
					PlayerPrefs.SetInt("Apc_NinaMoto_Hp",99999999);
					Game_Team.ReTurn = true;//回按钮复位
					
					Xuan_on = false;//关闭选项
					NpcSay_on  = false;
					break;
					
				}
				break;

		case 9046://队友离队路易斯

			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_126";
					label_text.text =  "路易斯："+"哟呵，不需要姐姐帮忙了吗？";
					
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"：……";
					
					Xuan_on = true;//弹出选项
					label_xuan1.text = "没事";
					label_xuan2.text = "解散";
					break;
					
				case 101:
					
					Xuan_on = false;//关闭选项
					NpcSay_on  = false;
					break;
					
				// Same dismissal for the Louis flags, with Apc_LouisTank as the vehicle.
				case 201:
					Game_Team.Apc_Louis_on = 0;
					PlayerPrefs.SetInt("Apc_Louis_on",0);
					Apc_Louis.Hp = 99999999;
					PlayerPrefs.SetInt("Apc_Louis_Hp",99999999);
					Apc_LouisTank.Hp = 99999999;
					PlayerPrefs.SetInt("Apc_LouisTank_Hp",99999999);
					Game_Team.ReTurn = true;//回按钮复位
					
					Xuan_on = false;//关闭选项
					NpcSay_on  = false;
					break;
					
				}
				break;


//============================_10000_第一次进入本地图，【剧情】============================

		case 10000:
				// Scripts 10000–10003 are short player monologues; only 10001 changes state.
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"这个地方？";
						
						break;
						
					case 1:
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"曾经来过吗，有种熟悉的感觉";
						
						break;
						
					case 2:
						
						NpcSay_on  = false;
						break;
						
					}
				break;

		case 10001://第二次进入本地图，【剧情】轰炸被拦截

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"想不起来了，头好痛……";
						
						break;
						
					case 1:
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"黑色的战车？";
						
						break;

					case 2:

						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"啊……烦人的生物";
						
						break;
						
					case 3:

						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"先启动副炮自动射击装置吧";
							// Sets Player.Fire_fupao_on on every frame step 3 is shown; the next
							// click reaches step 4 and ends the talk.
							Player.Fire_fupao_on = true;//【地图】掩体物 - 2 - 10000号地图摧毁所有蚂蚁后，激活副炮自动射击装置。

							break;
						
						case 4:

							NpcSay_on  = false;
							break;
						
						}
					break;


		case 10002://第三次进入本地图，没有剧情

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"模糊的记忆啊";
						
						break;
						
					case 1:
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"……";
						
						break;
						
					case 2:
						
						NpcSay_on  = false;
						break;
						
					}
				break;


		case 10003:

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_117";
						label_text.text =  "荒野战狗："+"汪汪！"+"汪！";
						
						break;
						
					case 1:
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"先迎战吧！";
						
						break;
						
					case 2:
						
						NpcSay_on  = false;
						break;
				}
				break;


		// Step 5 ends the talk, then rewrites the main task, several Game fields and scene flags
		// in one frame before calling Game.Game_AllReTurn.
		case 10004://第四次进入本地图，【剧情】收到g的信号传解放统战联盟

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"算了，应该不是这里";
						
						break;
						
					case 1:
						icon.spriteName = "Npc_0";
						label_text.text =  "“你看了看手中的项链”";
						
						break;
						
					case 2:

						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"……";
						
						break;
					case 3:

						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"原来已经过了这么久……";
						
						break;
					case 4:
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"返回城镇补给吧";
						
						break;
					
					case 5:
						
						NpcSay_on  = false;

						// Task_Main_ID becomes 1 whatever its previous value was.
						Game_Task.Task_Main_ID = 1;//【任务升级】1 - 开始 - › 2 - 打败波布古巨鳄 
						
						Game.User_Num = 0;
						Game.Town_Save_Lado = 1;
						// The static field and its PlayerPrefs key are both set to 1.
						PlayerPrefs.SetInt("Town_Save_Lado",1);
						
						Game.UI_Town_Num = 0;
						Game.OutDian_Num = 10000;
						Game.InTown = true;
						Game.OutDian_on = false;
						// UI_fire.To_on is also one of the flags that stop an active dialogue from
						// raising Game.Stop.
						UI_fire.To_on = true;
						
						UI_fire.ToNextScene_heidi_on = true;//【地图】 返回所在国的解放统战联盟。
						
						Game.Game_AllReTurn();
						break;
					}
				break;

		// Scripts 10005 and 10006 are one-line remarks.
		case 10005://热武器出现


				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"前方是巨型防御炮台，据闻已经失控，进入其攻击范围将无法避免战斗！";
						
						break;
						
					case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;

		case 10006://废弃都市空气污染度高

			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"空气已经浑浊到这个程度了吗？咳咳……";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
				}
			break;
	//========================20000_教程关卡 - 第一次来本地图============
		case 20001:

				// Scripts 20001 and 20002 have one line each and end at step 1.
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"附近是有蚁巢吧，这大量变异蚂蚁是从哪里出来的？";
						
						break;

				case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;

		case 20002:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"难道还有更大型的变异蚂蚁？";
						
						break;
						

				case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;

		// Two explosions. Steps 0 and 2 each spawn Say_obj[0] once, with step 1 re-arming Obj_on
		// between them. ShakeCamera.Zhendong is set on every frame of those two steps.
		case 20003:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "轰隆！！？！";
						if(!Obj_on){
							Instantiate(Say_obj[0],Vector3.zero,Say_obj[0].transform.rotation);
							Obj_on = true;
						}
						ShakeCamera.Zhendong = true;
						
						break;
						

					case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"什么声音？？";
						
						Obj_on = false;
						break;


					case 2:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "轰隆！！！？！";
						if(!Obj_on){
							Instantiate(Say_obj[0],Vector3.zero,Say_obj[0].transform.rotation);
							Obj_on = true;
						}
						ShakeCamera.Zhendong = true;
						break;
						
						
					case 3:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"像是从北边传来的";
						
						break;

				case 4:
						
						NpcSay_on  = false;
						break;
					}
				break;
			// Step 1 ends the talk and sets Task_Main_ID to 8 without checking the old value.
			case 20004://波布古巨鳄战前
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"看来要先教训这些烦人的机械啊";
						
						break;

				case 1:
						
						NpcSay_on  = false;
						Game_Task.Task_Main_ID = 8;//任务7：【故事】第一章 - 2 波布古巨鳄 【任务升级】8 - 开始 - › 9 - 给队友治疗


						// The counter is zeroed in memory and in PlayerPrefs together.
						Game.TaskKill_gemasixiao = 0;//灰蚁 - 数量
						PlayerPrefs.SetInt("TaskKill_gemasixiao",Game.TaskKill_gemasixiao);
						
						break;
					}
				break;

		// Four steps; the talk ends at step 3 with no state changes.
		case 20005:
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "卫星地图："+"嗞嗞..";
					
					break;
					
				case 2:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "卫星地图损坏了，看来是刚才战斗中被击中了";
					
					break;
					
				case 3:
					
					NpcSay_on  = false;
					break;
					
				}
			break;

		// Choice at step 2. Accepting runs 102, 103, 104 and ends at 105; refusing runs 202 and
		// ends at 203.
		case 20006://【剧情】见卢卡

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"噗！";

						break;

					case 1:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"你的卫星地图也坏了吗？";

					break;

				case 2:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"……";

				Xuan_on = true;//弹出选项
				label_xuan1.text = "是的";
				label_xuan2.text = "没有";
						
						break;

				case 102:

						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"没想到还能遇上和我一样衰的人";
						Xuan_on = false;

						break;

				case 103:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"我可以帮你修理哦，不过要给我材料";
						
						break;

				case 104:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"给我去从重甲坦克那取3个零件回来吧";

						// The guard advances 9 to 10 only once, because later frames see 10 and
						// skip. The TaskKill_tank_1 reset below sits outside the guard and repeats
						// on each frame with the same value.
						if(Game_Task.Task_Main_ID == 9){
							Game_Task.Task_Main_ID = 10;//任务8：【故事】第一章 - 3 帮助卢卡修复卫星地图 【任务升级】8 - 给队友治疗 › 10 - 希尔德胡德的重甲坦克
						}
						
						Game.TaskKill_tank_1 = 0;//重甲坦克1 - 数量
						PlayerPrefs.SetInt("TaskKill_tank_1",Game.TaskKill_tank_1);
						
						break;
						
				case 105:
					
						NpcSay_on  = false;
						break;

					case 202:

						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"哦，真幸运啊";
						Xuan_on = false;

						break;
						
					case 203:
					
						NpcSay_on  = false;
						break;
					}
				break;

		case 20007://【剧情】第一次见卢卡之后  给材料前再见


				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"回去找卢卡吧";
						
						break;

				case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;

		// Six steps, ending at step 5.
		case 20008:


				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"猎人就是不一样，这么快就收集好了，而且……";

						break;

					case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"而且什么？";

						break;

				case 2:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"还笨";

						break;

				case 3:
						
						icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
						
						break;

				case 4:
						
						icon.spriteName = "Npc_0";
					label_text.text =  "卢卡消失了";

						// Advances Task_Main_ID from 11 to 12 only; any other value is left alone.
						if(Game_Task.Task_Main_ID == 11){
							Game_Task.Task_Main_ID = 12;//任务9： 【故事】第一章 - 4 卫星地图使用说明 【任务升级】 11 - 帮助卢卡修复卫星地图 › 12 - 送最后一部分材料回去
						}

						break;

				case 5:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

			case 20009:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"应该是经过这片树林";
						
						break;

				case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;

		case 20010:

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_114";
						label_text.text =  "波布警察："+"希望你能协助我们除掉在这附近的恐怖巨鳄";
						
						break;
						

				case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;

		case 20011:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"回去告诉波布的人们吧";

						break;
						
				case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;

		// Choice at step 1. Both branches run six steps, 101–106 or 201–206, and differ only in
		// some reply lines.
		case 20012:

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_114";
						label_text.text =  "波布警察："+"谢谢你为这里的付出";
						
						break;

					case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"……";

				Xuan_on = true;//弹出选项
				label_xuan1.text = "职责";
				label_xuan2.text = "哼";

					break;

			case 101:
						icon.spriteName = "Npc_114";
					label_text.text =  "波布警察："+"真是个好猎人啊";

					Xuan_on = false;
						break;
						
				case 102:
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"这有机械师吗？";
						
						break;
						
				case 103:
						
						icon.spriteName = "Npc_114";
						label_text.text =  "波布警察："+"你找卢卡？他又去拉多了";
						
						break;
						
				case 104:
						
						icon.spriteName = "Npc_114";
						label_text.text =  "波布警察："+"说是还点东西给遇到的傻瓜猎人";
						
						break;
						
				case 105:
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
					
					break;
					
				case 106:
					
					NpcSay_on  = false;
						break;

					case 201:
						icon.spriteName = "Npc_114";
						label_text.text =  "波布警察："+"……";

						Xuan_on = false;
						break;
						
				case 202:
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"这有机械师吗？";
						
						break;
						
				case 203:
						
						icon.spriteName = "Npc_114";
						label_text.text =  "波布警察："+"你找卢卡？他又去拉多了";
						
						break;
						
				case 204:
						
						icon.spriteName = "Npc_114";
						label_text.text =  "波布警察："+"真是个待不住的小子";
						
						break;
						
				case 205:
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
					
					break;
					
				case 206:
					
					NpcSay_on  = false;
					break;
					
				}
				break;

		// Choice at step 4: 104 then 105, or 204 then 205.
		case 20013:

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"啊啊……"+ "别打我";

						break;

				case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"快给我修好地图";
						
						break;

				case 2:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"好啦好啦，知道了";
						
						break;

				case 3:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"能再拜托你帮个忙吗？";
						
						break;

					case 4:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
						
				Xuan_on = true;//弹出选项
				label_xuan1.text = "快说";
				label_xuan2.text = "打他";

						break;

				case 104:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"帮我打倒里面的大乌龟";

						Xuan_on = false;

						// Guarded change from 18 to 19. The boss kill counter and timer are reset
						// only with that transition, so they happen once.
						if(Game_Task.Task_Main_ID == 18){
							Game_Task.Task_Main_ID = 19;//任务13：  【故事】第二章 - 1 去圣塔-露娜安歇处 【任务升级】18 - 对波布灰色者行为表态 › 19 - 齿轮机械王
							
							Game.TaskKill_Boss_StoneRover = 0;
							PlayerPrefs.SetInt("TaskKill_Boss_StoneRover",Game.TaskKill_Boss_StoneRover);
							Game.Boss_StoneRover_Timer = 0;
						}

						break;

				case 105:
						
						NpcSay_on  = false;
						break;

				case 204:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"啊啊……"+"呜呜……";

						Xuan_on = false;

						break;
						
				case 205:
						
						NpcSay_on  = false;
						break;
					}
				break;

		case 20014:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"回去告诉卢卡";
						
						break;

					case 1:
					
						NpcSay_on  = false;
						break;
					}
				break;

		// Choice at step 2. The branches run 102–110 or 202–210, and both hand over the map.
		case 20015:

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"呜呜……"+"谢谢你";

						break;

				case 1:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"你就是那个很厉害的红发猎人吧？";

						break;

				case 2:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"……";
						
				Xuan_on = true;//弹出选项
				label_xuan1.text = "哼~";
				label_xuan2.text = "你觉得呢？";

						
						break;

				case 102:
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"啊啊！！";

						Xuan_on = false;
						break;
						
				case 103:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"太好了，果然是你！！";
						
						break;
						
				case 104:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"可以带我去冒险吗？？？";
						
						break;
						
				case 105:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"滚开！";
					
					break;
					
				case 106:
					icon.spriteName = "Npc_101";
					label_text.text =  "卢卡："+"……呜呜";
					
					break;
					
				case 107:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"地图修好了吗？";
					
					break;
					
				case 108:
					
					icon.spriteName = "Npc_101";
					label_text.text =  "卢卡："+"……给你";

						// The Task_Main_ID check makes the map award fire once: after it sets 21,
						// later frames of this step skip. At any value other than 20, no map is
						// given.
						if(Game_Task.Task_Main_ID == 20){
							Game_Task.Task_Main_ID = 21;
							
							Game_Items.Items_Map = 1;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得 "+Game_Items.Items_Map_name;
						}
						break;
						
				case 109:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "卢卡离开了";

						break;

				case 110:
						NpcSay_on  = false;
						break;

					case 202:
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"啊啊！！";

						Xuan_on = false;
						break;
						
				case 203:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"太好了，果然是你！！";
						
						break;
						
				case 204:
						
						icon.spriteName = "Npc_101";
						label_text.text =  "卢卡："+"可以带我去冒险吗？？？";
						
						break;
						
				case 205:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"滚开！";
					
					break;
					
				case 206:
					icon.spriteName = "Npc_101";
					label_text.text =  "卢卡："+"……呜呜";
					
					break;
					
				case 207:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"地图修好了吗？";
					
					break;
					
				case 208:
					
					icon.spriteName = "Npc_101";
					label_text.text =  "卢卡："+"……给你，再见……";

						// The same once-only guard as in the other branch.
						if(Game_Task.Task_Main_ID == 20){
							Game_Task.Task_Main_ID = 21;
							
							Game_Items.Items_Map = 1;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得 "+Game_Items.Items_Map_name;
						}
						break;
						
				case 209:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "卢卡离开了";

						break;

				case 210:
					NpcSay_on  = false;
						break;
					}
				break;

		case 20016:


				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"应该很接近了";
						
						break;

				case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;

		case 20017:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"去附近走一圈吧";
						
						break;

				case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;



		// Same two-explosion pattern as script 20003. Step 1 keeps the portrait from step 0, and
		// step 3 re-arms Obj_on and then ends.
		case 20018://【第二次进入本图，剧情】接近达克机械

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "轰隆！！？！";
						if(!Obj_on){
							Instantiate(Say_obj[0],Vector3.zero,Say_obj[0].transform.rotation);
							Obj_on = true;
						}
						ShakeCamera.Zhendong = true;
						
						break;
						

					case 1:
						
						label_text.text =  Player.Name+"："+"？！";
						
						Obj_on = false;
						break;


					case 2:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"这漫天的导弹群是什么回事";
						if(!Obj_on){
							Instantiate(Say_obj[0],Vector3.zero,Say_obj[0].transform.rotation);
							Obj_on = true;
						}
						ShakeCamera.Zhendong = true;
						break;
						
						
					case 3:

						Obj_on = false;

						NpcSay_on  = false;
						break;
					}
				break;

		// Scripts 20019–20023 are linear exchanges with no state changes.
		case 20019:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"又是巨型炮这种笨重武器吗？";
						
						break;

				case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"看来是电脑短路了啊";
						
						break;

				case 2:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"一直这种无差别轰炸会破坏这片区域的";
						
						break;
						
				case 3:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"既然这样，就由我来制止它吧";

						break;

				case 4:
						
						NpcSay_on  = false;
						break;
					}
				break;


		case 20020:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"哼~威力再强，打不中的武器有什么用";
						
						break;

				case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"继续往前走吧";
						
						break;

				case 2:
						
						NpcSay_on  = false;
						break;
					}
				break;

		case 20021:
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"以前来过这里吧？";
					
					break;
					
				case 2:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"那个繁华的奥拉城";
					
					break;
					
				case 3:
					
					NpcSay_on  = false;
					break;
					
				}
			break;

		case 20022:
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"这片废墟就是奥拉？";
					
					break;
					
				case 2:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"发生什么事了";
					
					break;
				case 3:
					
					icon.spriteName = "Npc_118";
					label_text.text =  "流浪者："+"几年前这里被掠夺者军团袭击了……";
					
					break;
				case 4:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"呵呵，看来那时挺热闹啊";
					
					break;
				case 5:
					
					icon.spriteName = "Npc_118";
					label_text.text =  "流浪者："+"……";
					
					break;
					
				case 6:
					
					icon.spriteName = "Npc_118";
					label_text.text =  "流浪者："+"这座城现在也就成了我们流浪者的营地了";
					
					break;
					
				case 7:
					
					NpcSay_on  = false;
					break;
					
				}
			break;

		case 20023:
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"站住！";
					
					break;

				case 2:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"哼！掠夺者？";
					
					break;
					
				case 3:
					
					NpcSay_on  = false;
					break;
					
				}
			break;

		// Choice at step 2. The branches run 102–112 or 202–212, with matching text after the
		// first reply.
		case 20024:
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"……好强，你是什么人！";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"掠夺者吗？";
					
					break;
					
				case 2:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
					
					// The captions are written once the choice step starts; Next disappears one
					// frame later.
					Xuan_on = true;//弹出选项
					label_xuan1.text = "不是！";
					label_xuan2.text = "愚蠢的人！";
					break;
				case 102:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"……";
					Xuan_on = false;

					break;
				case 103:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"那你为什么要破坏巨型炮？";
					
					Xuan_on = false;
					break;
				case 104:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"那可是用来阻挡掠夺者的……";
					
					break;
				case 105:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"我只看到一座发疯的炮台！山那边都快被炸成蜂窝了";
					
					break;
				case 106:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"啊……电脑坏了吗";
					
					break;
				case 107:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"啊……对不起啊";
					
					break;
				case 108:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"我们灰色者会去那边道歉的了";
					
					break;
				case 109:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"正式介绍一下";
					
					break;
				case 110:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "？？？："+"我是灰色者第三队队长";
					
					break;
				case 111:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "？？？："+"我叫"+"尼娜";
					
					break;
				case 112:
					
					NpcSay_on  = false;
					break;
				case 202:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"……哈……哈哈";
					
					Xuan_on = false;
					break;
				case 203:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"那你为什么要破坏巨型炮？";
					
					Xuan_on = false;
					break;
				case 204:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"那可是用来阻挡掠夺者的……";
					
					break;
				case 205:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"我只看到一座发疯的炮台！山那边都快被炸成蜂窝了";
					
					break;
				case 206:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"啊……电脑坏了吗";
					
					break;
				case 207:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"啊……对不起啊";
					
					break;
				case 208:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"我们灰色者会去那边道歉的了";
					
					break;
				case 209:
					
					icon.spriteName = "Npc_0";
					label_text.text =  "？？？："+"正式介绍一下";
					
					break;
				case 210:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "？？？："+"我是灰色者第三队队长";
					
					break;
				case 211:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "？？？："+"我叫"+"尼娜";
					
					break;
				case 212:
					
					NpcSay_on  = false;
					break;
					
				}
			break;

		// Choice at step 1. Accepting runs 101, then 102 sets Task_Main_ID to 31 and ends. The
		// question branch runs 201–205 and ends without changing the task.
		case 20025://【尼娜剧情吧】
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"你那么厉害，要不加入我们吧？";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
					Xuan_on = true;//弹出选项
					label_xuan1.text = "好啊";
					label_xuan2.text = "什么组织？";
					break;
				case 101:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"太好了~跟我来吧";
					Xuan_on = false;

					break;

				case 102:


					Game_Task.Task_Main_ID = 31;
					
					NpcSay_on  = false;
					break;
					
				case 201:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"我们是对抗掠夺者的组织";

					Xuan_on = false;
					break;
					
				case 202:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"都是一些在战火中无家可归的人们组成的";
					
					break;
					
				case 203:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"如同流浪者一般，在战场中游荡";
					
					break;
					
				case 204:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"正希望有如你这样的强者出现，能带我们夺回家园呢";
					
					break;
					
				case 205:
					
					NpcSay_on  = false;
					break;
					
				}
			break;

		// Step 1 sets Task_Main_ID to 32 unconditionally and ends the talk.
		case 20026:
			switch(SayNum){

				case 0:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"跟着我哦，别走丢了哈";
					
					break;

			case 1:


				Game_Task.Task_Main_ID = 32;

				NpcSay_on  = false;
				break;
					
				}
			break;

		// Step 4 sets Task_Main_ID to 33 unconditionally and ends the talk.
		case 20027:

		switch(SayNum){

		case 0:
	
			icon.spriteName = "Npc_110";
		label_text.text =  "尼娜："+"从这里进去";
	
		break;

		case 1:

			icon.spriteName = "Npc_110";
		label_text.text =  "尼娜："+"为了防止入侵，我们在入口处都会做些机关";

		break;

		case 2:


			icon.spriteName = "Npc_110";
		label_text.text =  "尼娜："+"应该难不倒你的";

		break;

		case 3:

			icon.spriteName = "Npc_0";
		label_text.text =  "尼娜离开了";

		break;
		case 4:

			Game_Task.Task_Main_ID = 33;

			NpcSay_on  = false;
		break;

		}
		break;

		// Step 8 sets Task_Main_ID to 34 unconditionally and ends the talk.
		case 20028:
			switch(SayNum){
				case 0:
			
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"喝两杯吗？";
			
					break;
			
				case 1:
			
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"哈哈，猎人不喝酒的吗？";
			
					break;
			
				case 2:
			
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"你应该也经历过不少战斗吧";
			
					break;
			
				case 3:

					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
			
					break;
			
				case 4:
			
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"（咕噜……）";
			
					break;
			
				case 5:
			
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"（咕噜……咕噜……）";
			
			break;
			
			case 6:
			
				icon.spriteName = "Npc_110";
				label_text.text =  "尼娜："+"啊哈……额……";
			
				break;
			
			case 7:
			
				icon.spriteName = "Npc_0";
				label_text.text =  Player.Name+"："+"看来她有点醉了呢";
			
				break;
			
			case 8:

					Game_Task.Task_Main_ID = 34;//任务17 - 太阳城执政官 - 旅程的开始       【任务升级】17 - 太阳城的执政官 › 18 - 对波布灰色者行为表态

					NpcSay_on  = false;
					break;
			
			}
			break;

//	=============================100000_点击碰撞器产生的_________
				
				
				case 100001:
					// Choice at step 5. Accepting runs 105, which starts task 1, then ends at 106;
					// refusing runs 205 and ends at 206.
					switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_102";
							label_text.text =  "伊利亚："+"呜呜……";
							
							break;
							
						case 1:
							icon.spriteName = "Npc_0";
							label_text.text =  "（微风吹过……）";
							
							break;
							
						case 2:

							icon.spriteName = "Npc_102";
							label_text.text =  "伊利亚："+"咦！";
							
							break;
						case 3:

							icon.spriteName = "Npc_102";
							label_text.text =  "伊利亚："+"太好了！终于有人来了！";
							
							break;
						case 4:
							icon.spriteName = "Npc_102";
							label_text.text =  "伊利亚："+"你可以帮姐姐修理战车吗？";

							break;
							
						case 5:
							
							icon.spriteName = "Npc_0";
							label_text.text =  Player.Name+"："+"……";
							Xuan_on = true;//弹出选项
							label_xuan1.text = "好吧";
							label_xuan2.text = "不理她";
						break;

						case 105:
							
							icon.spriteName = "Npc_102";
							label_text.text =  "伊利亚："+"啊~"+"太好了！";

							Xuan_on = false;

							// Written on every frame step 105 is shown, always with the same
							// value.
							FeederTask_00001.FeederTask_00001_Save = 1;//【任务】第1话 - 车与姐姐 - 进行中
							PlayerPrefs.SetInt("FeederTask_00001_Save",FeederTask_00001.FeederTask_00001_Save);

							break;
							
						case 106:


							NpcSay_on  = false;
							break;

				case 205:
					
					icon.spriteName = "Npc_102";
					label_text.text =  "伊利亚："+"你怎么这样……";

					Xuan_on = false;

					break;
					
				case 206:


					NpcSay_on  = false;
					break;
					
					}
					break;

				// Six steps, ending at step 5, with no state changes.
				case 100002:

					switch(SayNum){
						case 0:
							
							icon.spriteName = "Npc_102";
							label_text.text =  "伊利亚："+"啊！啊！修理包！给我的吗？";
							
							break;
							
						case 1:
							
							icon.spriteName = "Npc_102";
							label_text.text =  "伊利亚："+"谢谢你！（张开手抱过来，你本能的瞬间躲开了）";
							
							break;
							
						case 2:
							
							icon.spriteName = "Npc_0";
							label_text.text =  "伊利亚修理战车中……";
							
							break;
							
						case 3:
							
							icon.spriteName = "Npc_102";
							label_text.text =  "伊利亚："+"呼~";
							
							break;
							
						case 4:
							icon.spriteName = "Npc_102";
							label_text.text =  "伊利亚："+"呜呼~"+"修好啦，哈哈";
							
							break;
							
						case 5:

							NpcSay_on  = false;
							break;
							
						}
						break;

					// Nine steps. Step 7 stores task 1 as 9999 and step 8 ends the talk.
					case 100003:
						switch(SayNum){
							case 0:
								
								icon.spriteName = "Npc_102";
								label_text.text =  "伊利亚："+"你也是猎人？";
								
								break;
								
							case 1:
								icon.spriteName = "Npc_102";
								label_text.text =  "伊利亚："+"没见过你耶，灰头灰脸的样子，和我一个水平吧……";
								
								break;
								
							case 2:
								
								icon.spriteName = "Npc_0";
								label_text.text =  Player.Name+"："+"要不打一场？";
								
								break;
								
							case 3:
								
								icon.spriteName = "Npc_102";
								label_text.text =  "伊利亚："+"嘻嘻~"+"我很强哒";
								
								break;
								
							case 4:
								
								icon.spriteName = "Npc_102";
								label_text.text =  "伊利亚："+"下次吧，要赶着把食物带回去给孩子们呢";
								
								break;
								
							case 5:
								
								icon.spriteName = "Npc_0";
								label_text.text =  Player.Name+"："+"……";
								
								break;
								
							case 6:
								
								icon.spriteName = "Npc_102";
								label_text.text =  "伊利亚："+"你也快走吧，这里太危险了";
								
								break;
								
							case 7:
								
								icon.spriteName = "Npc_0";
								label_text.text =  "伊利亚离开了";
								
								FeederTask_00001.FeederTask_00001_Save = 9999;
								PlayerPrefs.SetInt("FeederTask_00001_Save",FeederTask_00001.FeederTask_00001_Save);
								
								break;
								
							case 8:
								NpcSay_on  = false;
								break;
								
						}
						break;

			// Choice at step 5. Accepting runs 105, which starts task 5, then 106–108; refusing
			// runs 205 and ends at 206.
			case 100004://雷欧

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"怎么办啊~~"+"怎么办啊~"+"（很苦恼的样子）";
						
						break;
						
					case 1:
						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"物资太紧缺了，别说给大家吃顿饱的，都是没点营养的干粮！";
						
						break;
						
					case 2:

						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"孩子也快出世了……"+"怎么办啊~"+"怎么办啊~";
						
						break;
					case 3:

						icon.spriteName = "Npc_0";
						label_text.text =  "……";
						
						break;
					case 4:
						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"啊！对了！你可以帮我去取点牛奶吗？";
						
						break;
			
				case 5:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"……";
					Xuan_on = true;//弹出选项
					label_xuan1.text = "接受";
					label_xuan2.text = "拒绝";
					break;

				case 105:

						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"好吧，哪里还有这种东西？";

					Xuan_on = false;

					FeederTask_00005.FeederTask_00005_Save = 1;
					PlayerPrefs.SetInt("FeederTask_00005_Save",FeederTask_00005.FeederTask_00005_Save);
						break;
				case 106:


					icon.spriteName = "Npc_120";
					label_text.text =  "雷欧："+"基地外面有几头尼娜养的奶牛……";

						
						break;
				case 107:
						
						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"不过你要小心啊，发起怒来，那可是很危险的";
						
						break;

				case 108:
					NpcSay_on  = false;
						break;

				case 205:
					
					icon.spriteName = "Npc_0";
					label_text.text =  Player.Name+"："+"我很忙";
					
					Xuan_on = false;
					
					break;
					
				case 206:
					NpcSay_on  = false;
					break;
					
					}
				break;

			// Three steps with no state changes.
			case 100005:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"哎哟，谢谢你啊";
						
						break;
						
					case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "雷欧接过牛奶忙了起来……";
						
						break;
						
					case 2:


						NpcSay_on  = false;
						break;

				}
				break;

			// Step 5 stores task 5 as 9999 on every frame it shows; step 6 ends the talk.
			case 100006:

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"啊哈，你又来了啊";
						
						break;
					case 1:
						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"你是从哪来的啊？";
						
						break;
						
					case 2:
						
						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"外面的世界还好吧，我好久没去远点的地方了";
						
						break;
						
					case 3:
						
						icon.spriteName = "Npc_120";
						label_text.text =  "雷欧："+"其实这基地还有很多像我这样的，毕竟外面太危险";
						
						break;

					case 4:

						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"在这里待着真的好吗？";
						
						break;

				case 5:
					
					icon.spriteName = "Npc_120";
					label_text.text =  "雷欧："+"唉……好想回去拉多";

					FeederTask_00005.FeederTask_00005_Save = 9999;
					PlayerPrefs.SetInt("FeederTask_00005_Save",FeederTask_00005.FeederTask_00005_Save);

					break;

				case 6:


					NpcSay_on  = false;
					break;
					
					}

					break;

			// Choice at step 1. Accepting runs 101, which stores task 8 as 1, then ends at 102;
			// refusing runs 201 and ends at 202.
			case 100007://小女孩
				
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_122";
						label_text.text =  "小女孩："+"可以帮我去找些牛奶吗？";
						
						break;
					case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"……";
						Xuan_on = true;//弹出选项
						label_xuan1.text = "接受";
						label_xuan2.text = "拒绝";
						break;
						
					case 101:
						
						icon.spriteName = "Npc_122";
						label_text.text =  "小女孩："+"谢谢你哟";
						Xuan_on = false;
						
						FeederTask_00008.FeederTask_00008_Save = 1;
						PlayerPrefs.SetInt("FeederTask_00008_Save",FeederTask_00008.FeederTask_00008_Save);
						
						break;
						
					case 102:
						
						
						NpcSay_on  = false;
						break;
						
					case 201:
						
						icon.spriteName = "Npc_122";
						label_text.text =  "小女孩："+"讨厌的哥哥";
						
						Xuan_on = false;
						
						break;
						
					case 202:
						
						
						NpcSay_on  = false;
						break;


				}
				break;

			// The reward needs task 8 at exactly 1 and then sets it to 9999, so it is granted only
			// on the first frame of step 0. In any other state the line shows without a reward.
			case 100008:
				
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_122";
						label_text.text =  "小女孩："+"谢谢大哥哥，这个送给你";

						if(FeederTask_00008.FeederTask_00008_Save == 1){

							Game_Hunter.HunterGaE(1);//猎人声望加1

							Game_Team.Feel(100,2);//队员好感加1

							// The item count rises by one, and the tip flag and text are set
							// together.
							Game_Items.Items_Armoredbag3 = Game_Items.Items_Armoredbag3 + 1;//丛林背包
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得 "+Game_Items.Items_Armoredbag3_name;
							FeederTask_00008.FeederTask_00008_Save = 9999;
							PlayerPrefs.SetInt("FeederTask_00008_Save",FeederTask_00008.FeederTask_00008_Save);

						}
						
						break;
						
					case 1:
						
						NpcSay_on  = false;
						break;
						
				}
				break;

			// Choice at step 1. The trade in 101 is latched by GetOn, and both closing steps clear
			// GetOn for the next talk.
			case 100009:
				
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_122";
						label_text.text =  "小女孩："+"哇，这个布娃娃可以送我吗？";
						
						break;

					case 1:
						
						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"……";
						Xuan_on = true;//弹出选项
						label_xuan1.text = "好的";
						label_xuan2.text = "拒绝";
						break;

					case 101:
						
						icon.spriteName = "Npc_122";
						label_text.text =  "小女孩："+"谢谢你哟";
						Xuan_on = false;

						// Step 101 repeats every frame, so the latch keeps the trade below to a
						// single run.
						if(!GetOn){
							GetOn = true;

							// With no doll there is no trade: Items_muppet at 0 changes nothing,
							// but GetOn is still set. With 2 dolls the trade leaves 1 doll and
							// adds one repair kit.
							if(Game_Items.Items_muppet > 0){
								Game_Hunter.HunterGaE(1);//猎人声望加1
								
								Game_Team.Feel(100,2);//队员好感加1

								Game_Items.Items_muppet = Game_Items.Items_muppet - 1;//布娃娃

								Game_Items.Items_repairkit = Game_Items.Items_repairkit + 1;//修理包
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = "获得 "+Game_Items.Items_repairkit_name;
							}
						}



						break;
						
					case 102:

						NpcSay_on  = false;
						GetOn = false;
						break;
						
					case 201:
						
						icon.spriteName = "Npc_122";
						label_text.text =  "小女孩："+"讨厌的哥哥";
						
						Xuan_on = false;
						
						break;
						
					case 202:
						
						NpcSay_on  = false;
						GetOn = false;
						break;
					}
				break;

			// Two lines; the talk ends at step 2.
			case 100010://卡洛接灰色者款待使任务 - 热情备至

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"来了啊，那就开始吧";
						
						break;

				case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"灰色者二队长，"+"卡洛!";
						
						break;

				case 2:


						NpcSay_on  = false;
					break;
					}
				break;

			// Step 3 sets ShakeCamera.Zhendong and stores task 4 state 2 on each frame it shows.
			case 100011:

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"切……";

						break;

				case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"挺厉害的嘛";
						
						break;
						
				case 2:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"不如就……";
						
						break;
						
				case 3:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"？！"+"糟糕，快跑！";

						ShakeCamera.Zhendong = true;
					FeederTask_00004.FeederTask_00004_Save = 2;
					PlayerPrefs.SetInt("FeederTask_00004_Save",FeederTask_00004.FeederTask_00004_Save);

					break;
						
				case 4:
						
						NpcSay_on  = false;
					// Step 4 ends the talk and calls Game.Game_AllReTurn in the same frame.
					Game.Game_AllReTurn();
					break;
					}
			break;

			// The [7]/[5] boss shape. Step 3 stores task 4 state 3 and re-arms Obj_on, and step 4
			// ends the talk.
			case 100012:

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_110";
						label_text.text =  "愤怒的尼娜出现了！";
						
						if(!Obj_on ){
							Instantiate(Say_obj[7],Vector3.zero,Say_obj[7].transform.rotation);
							Obj_on = true;
						}
						break;
						
					case 1:
						icon.spriteName = "Npc_110";
						label_text.text =  "愤怒的尼娜："+"卡洛！"+Player.Name+"！ "+"你们给我站住！！"+"不可以在这里打架！";
						
						Obj_on = false;
						break;
						
					case 2:
						icon.spriteName = "Npc_110";
						label_text.text =  "愤怒的尼娜："+"啊啊啊啊啊啊！！！";
						
						if(!Obj_on ){
							Instantiate(Say_obj[5],Vector3.zero,Say_obj[5].transform.rotation);
							Obj_on = true;
						}
						break;



					case 3:

						icon.spriteName = "Npc_0";
						label_text.text =  Player.Name+"："+"…………又是这个疯女人";


						FeederTask_00004.FeederTask_00004_Save = 3;
						PlayerPrefs.SetInt("FeederTask_00004_Save",FeederTask_00004.FeederTask_00004_Save);

						Obj_on = false;
						break;

				case 4:
						NpcSay_on  = false;
						break;
					}
				break;

			// One line; the talk ends at step 1.
			case 100013://卡洛接灰色者款待使任务 - 热情备至 战斗前

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"……下车啊";
						
						break;
						

				case 1:
						
						NpcSay_on  = false;
						break;
					}
				break;

			// Step 2 stores task 4 state 3, the same value as script 100012, so either path sends
			// script 9019 to its after-duel branch.
			case 100014://卡洛接灰色者款待使任务 - 热情备至 战斗后

				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"切……";

						break;

				case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"挺厉害的嘛";
						
						break;
						
				case 2:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"不如就加入我们吧，"+"啊...我先走了";

					FeederTask_00004.FeederTask_00004_Save = 3;
					PlayerPrefs.SetInt("FeederTask_00004_Save",FeederTask_00004.FeederTask_00004_Save);

						break;
						
				case 3:
						
						NpcSay_on  = false;
					Game.Game_AllReTurn();
					break;
					}
			break;
	//第十话————复仇者 最后一个剧情

		case 100015:
				// Step 0 stores task 10 state 3 on each frame it shows; step 10 ends the talk and
				// calls Game.Game_AllReTurn.
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_110";
						label_text.text =  "尼娜："+"哎哎……";
						
						FeederTask_00010.FeederTask_00010_Save = 3;
						PlayerPrefs.SetInt("FeederTask_00010_Save",FeederTask_00010.FeederTask_00010_Save);
						
						break;
					
					case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"呼……呼（喘气），路……易斯大姐";
						
						break;
						
					case 2:

						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"终于赶到了";
						
						break;
					case 3:

						icon.spriteName = "Npc_110";
						label_text.text =  "尼娜："+"怎么你也在这？";
						
						break;
					case 4:
						icon.spriteName = "Npc_126";
						label_text.text =  "金发女战士："+"你们认识？";
						
						break;
			
					case 5:
						
						icon.spriteName = "Npc_0";
						label_text.text =  "被尼娜扯到一旁";
						
						break;
					case 6:
						
						icon.spriteName = "Npc_126";
						label_text.text =  "金发女战士："+"哈哈哈哈";
						
						break;
					case 7:
						icon.spriteName = "Npc_126";
						label_text.text =  "金发女战士："+"你好 "+Player.Name+"，我是路易斯，灰色者第一队长";
			
						break;
						
					case 8:
						
						icon.spriteName = "Npc_126";
						label_text.text =  "路易斯："+"先把这里的事情了结，我们回去再好好聊聊";
						
						break;
						
					case 9:
						
						icon.spriteName = "Npc_126";
						label_text.text =  "路易斯："+"想要击败使徒，先进行内部破坏吧，这边就交给你了，可爱的小子";
						
						break;
						
					case 10:
						
						NpcSay_on  = false;
						Game.Game_AllReTurn();
						break;
					}
				break;
		// Scripts 100016–100020 call Game.Game_AllReTurn in the same step that clears NpcSay_on.
		// Script 100021 ends without that call.
		case 100016:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_110";
						label_text.text =  "尼娜："+"你终于出来啦";
						
						break;
					
					case 1:
						
						icon.spriteName = "Npc_124";
						label_text.text =  "卡洛："+"呼……"+"等你好久了"+"，还以为就那样了呢";
						
						break;
						
					case 2:

						icon.spriteName = "Npc_110";
						label_text.text =  "尼娜："+"卡洛！";
						
						break;
					case 3:

						icon.spriteName = "Npc_126";
						label_text.text =  "路易斯："+"哈哈哈哈";
						
						break;
					case 4:
						icon.spriteName = "Npc_126";
						label_text.text =  "路易斯："+"开战啦"+"，可爱的小子们";
						
						break;
						
					case 5:
						
						NpcSay_on  = false;
						Game.Game_AllReTurn();
						break;
					}
				break;

		case 100017:
				switch(SayNum){
					case 0:
						
						icon.spriteName = "Npc_110";
						label_text.text =  "尼娜："+"我们是灰色者，我是尼娜";
						
						break;
					
					case 1:
						
						icon.spriteName = "Npc_110";
						label_text.text =  "尼娜："+"快离开！这里很危险";
						
						break;
						
					case 2:
						
						NpcSay_on  = false;
						Game.Game_AllReTurn();
						break;
					}
				break;

		case 100018:
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"呼呼呼……";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"幸好有你呢";
					
					break;
					
				case 2:
					
					icon.spriteName = "Npc_110";
					label_text.text =  "尼娜："+"我要回基地告诉大家这个好消息啦";
					
					break;
					
				case 3:
					
					NpcSay_on  = false;
					Game.Game_AllReTurn();
					break;
				}
			break;

		case 100019:
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_126";
					label_text.text =  "路易斯："+"不错嘛，红发少年";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_126";
					label_text.text =  "路易斯："+"来基地一起庆祝吧";
					
					break;
					
				case 2:
					
					NpcSay_on  = false;
					Game.Game_AllReTurn();
					break;
				}
			break;

		case 100020:
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_124";
					label_text.text =  "卡洛："+"果然，你能成为我们不错的战力呢";
					
					break;
					
				case 1:
					
					icon.spriteName = "Npc_124";
					label_text.text =  "卡洛："+"跟我去灰色者基地，一块喝两杯吧";
					
					break;
					
				case 2:
					
					NpcSay_on  = false;
					Game.Game_AllReTurn();
					break;
				}
			break;
		case 100021:
			switch(SayNum){
				case 0:
					
					icon.spriteName = "Npc_124";
					label_text.text =  "卡洛："+"……单挑啊";
					
					break;
					
				case 1:
					
					NpcSay_on  = false;
					break;
				}
			break;
		}
				}
				// Ends the Num 0 case.
				break;
		}
	
	}

	//----------------------UIButton  点击事件--------------

	void OnClick(){
		// NGUI sends OnClick to the clicked object's scripts. The on latch lets only the first
		// click between two LateUpdate passes change SayNum.
		if (!on) {

			// Num 1 steps forward; 2 and 3 enter a choice branch. Num 0 or any other value changes
			// nothing but still sets on. Example: at step 2 of script 9011, a Num 2 click gives
			// 102 and a Num 3 click gives 202.
			switch(Num){//选项编号
			case 1:
				SayNum++;
				break;

			case 2://选项编号+100
				SayNum = SayNum + 100;
				break;

			case 3:
				SayNum = SayNum + 200;
				break;
			}

			on = true;
		
		}


	}
	/// <summary>
	/// Master switch shared by all instances. Other code sets it true to start a talk, a script's
	/// last step sets it false, and while it is false the Num 0 instance resets the whole dialogue
	/// state on every frame.
	/// </summary>
	public static bool NpcSay_on = false;
}
