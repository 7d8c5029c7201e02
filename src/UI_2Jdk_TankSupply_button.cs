/*
 * Drives one supply-panel button, chosen by Num, that buys ammunition or Player.Sp using the
 * prices UI_2Jdk_TankSupply publishes in its static fields. LateUpdate greys out and disables the
 * button whenever Game.Gold cannot cover the purchase or there is nothing to buy. OnClick then
 * deducts gold and raises the matching counters without repeating that check. Both scripts do
 * their work in LateUpdate, so the prices read here may come from this frame or the previous one,
 * depending on script execution order.
 */
using UnityEngine;

public class UI_2Jdk_TankSupply_button : MonoBehaviour {

/// <summary>
/// Num selects the action: 0 refills everything; 1, 3 and 5 buy one unit of Zhupao, Fupao or Se; 2,
/// 4 and 6 refill that weapon; 7 buys 10 points of Player.Sp; and 8 refills Player.Sp.
/// </summary>
public int Num;
public UILabel Label_text;

// Use this for initialization
void Start () {
	
}

// Update is called once per frame
void LateUpdate () {
if(UI_fire.UI_open==true){
// Each case uses two complementary tests, so each frame leaves the button in exactly one state:
// disabled with grey text or enabled with white text. Buttons 1, 3 and 5 compare Gold with the
// unit price, and the refill buttons compare it with the whole refill cost. All of them also
// require the refill cost to be positive.
switch(Num){
case 0:
if(UI_2Jdk_TankSupply.Quanjia_all>Game.Gold || UI_2Jdk_TankSupply.Quanjia_all<=0){
GetComponent<UIButton>().isEnabled=false;Label_text.color=new Color(0.4f,0.4f,0.4f);}
if(UI_2Jdk_TankSupply.Quanjia_all<=Game.Gold && UI_2Jdk_TankSupply.Quanjia_all>0){
GetComponent<UIButton>().isEnabled=true;Label_text.color=new Color(1f,1f,1f);}
break;
case 1:
if(UI_2Jdk_TankSupply.Danjia_Zhupao>Game.Gold || UI_2Jdk_TankSupply.Quanjia_Zhupao<=0){
GetComponent<UIButton>().isEnabled=false;Label_text.color=new Color(0.4f,0.4f,0.4f);}
if(UI_2Jdk_TankSupply.Danjia_Zhupao<=Game.Gold && UI_2Jdk_TankSupply.Quanjia_Zhupao>0){
GetComponent<UIButton>().isEnabled=true;Label_text.color=new Color(1f,1f,1f);}
break;
case 2:
if(UI_2Jdk_TankSupply.Quanjia_Zhupao>Game.Gold || UI_2Jdk_TankSupply.Quanjia_Zhupao<=0){
GetComponent<UIButton>().isEnabled=false;Label_text.color=new Color(0.4f,0.4f,0.4f);}
if(UI_2Jdk_TankSupply.Quanjia_Zhupao<=Game.Gold && UI_2Jdk_TankSupply.Quanjia_Zhupao>0){
GetComponent<UIButton>().isEnabled=true;Label_text.color=new Color(1f,1f,1f);}
break;
case 3:
if(UI_2Jdk_TankSupply.Danjia_Fupao>Game.Gold || UI_2Jdk_TankSupply.Quanjia_Fupao<=0){
GetComponent<UIButton>().isEnabled=false;Label_text.color=new Color(0.4f,0.4f,0.4f);}
if(UI_2Jdk_TankSupply.Danjia_Fupao<=Game.Gold && UI_2Jdk_TankSupply.Quanjia_Fupao>0){
GetComponent<UIButton>().isEnabled=true;Label_text.color=new Color(1f,1f,1f);}
break;
case 4:
if(UI_2Jdk_TankSupply.Quanjia_Fupao>Game.Gold || UI_2Jdk_TankSupply.Quanjia_Fupao<=0){
GetComponent<UIButton>().isEnabled=false;Label_text.color=new Color(0.4f,0.4f,0.4f);}
if(UI_2Jdk_TankSupply.Quanjia_Fupao<=Game.Gold && UI_2Jdk_TankSupply.Quanjia_Fupao>0){
GetComponent<UIButton>().isEnabled=true;Label_text.color=new Color(1f,1f,1f);}
break;
case 5:
if(UI_2Jdk_TankSupply.Danjia_Se>Game.Gold || UI_2Jdk_TankSupply.Quanjia_Se<=0){
GetComponent<UIButton>().isEnabled=false;Label_text.color=new Color(0.4f,0.4f,0.4f);}
if(UI_2Jdk_TankSupply.Danjia_Se<=Game.Gold && UI_2Jdk_TankSupply.Quanjia_Se>0){
GetComponent<UIButton>().isEnabled=true;Label_text.color=new Color(1f,1f,1f);}
break;
case 6:
if(UI_2Jdk_TankSupply.Quanjia_Se>Game.Gold || UI_2Jdk_TankSupply.Quanjia_Se<=0){
GetComponent<UIButton>().isEnabled=false;Label_text.color=new Color(0.4f,0.4f,0.4f);}
if(UI_2Jdk_TankSupply.Quanjia_Se<=Game.Gold && UI_2Jdk_TankSupply.Quanjia_Se>0){
GetComponent<UIButton>().isEnabled=true;Label_text.color=new Color(1f,1f,1f);}
break;
case 7:
// Case 7 has no stored unit price. It is enabled whenever Gold is at least 0.1 and Quanjia_Sp is
// positive.
if(0.1>Game.Gold || UI_2Jdk_TankSupply.Quanjia_Sp<=0){
GetComponent<UIButton>().isEnabled=false;Label_text.color=new Color(0.4f,0.4f,0.4f);}
if(0.1<=Game.Gold && UI_2Jdk_TankSupply.Quanjia_Sp>0){
GetComponent<UIButton>().isEnabled=true;Label_text.color=new Color(1f,1f,1f);}
break;
case 8:
if(UI_2Jdk_TankSupply.Quanjia_Sp>Game.Gold || UI_2Jdk_TankSupply.Quanjia_Sp<=0){
GetComponent<UIButton>().isEnabled=false;Label_text.color=new Color(0.4f,0.4f,0.4f);}
if(UI_2Jdk_TankSupply.Quanjia_Sp<=Game.Gold && UI_2Jdk_TankSupply.Quanjia_Sp>0){
GetComponent<UIButton>().isEnabled=true;Label_text.color=new Color(1f,1f,1f);}
break;
}
}
}

void OnClick(){
// A Game.User_Num of 0 performs the purchase, 1 only shows a UI_3Jdk_Tip message without touching
// gold or counts, and any other value does nothing.
switch(Game.User_Num){
case 0:
switch(Num){
case 0:
// Charges Quanjia_all first, then sets the selected slot of each of the three weapon groups to its
// maximum and raises Player.Sp to Sp_max if it is below. A slot number outside 0..6 leaves that
// group's count unchanged.
Game.Gold-=UI_2Jdk_TankSupply.Quanjia_all;switch(Player_Zhupao.Zhupao_Num){
case 0:
Player_Zhupao.Zhupao1_Bullet=Player_Zhupao.Zhupao1_BulletMax;break;
case 1:
Player_Zhupao.Zhupao2_Bullet=Player_Zhupao.Zhupao2_BulletMax;break;
case 2:
Player_Zhupao.Zhupao3_Bullet=Player_Zhupao.Zhupao3_BulletMax;break;
case 3:
Player_Zhupao.Zhupao4_Bullet=Player_Zhupao.Zhupao4_BulletMax;break;
case 4:
Player_Zhupao.Zhupao5_Bullet=Player_Zhupao.Zhupao5_BulletMax;break;
case 5:
Player_Zhupao.Zhupao6_Bullet=Player_Zhupao.Zhupao6_BulletMax;break;
case 6:
Player_Zhupao.Zhupao7_Bullet=Player_Zhupao.Zhupao7_BulletMax;break;
}
switch(Player_Fupao.Fupao_Num){
case 0:
Player_Fupao.Fupao1_Bullet=Player_Fupao.Fupao1_BulletMax;break;
case 1:
Player_Fupao.Fupao2_Bullet=Player_Fupao.Fupao2_BulletMax;break;
case 2:
Player_Fupao.Fupao3_Bullet=Player_Fupao.Fupao3_BulletMax;break;
case 3:
Player_Fupao.Fupao4_Bullet=Player_Fupao.Fupao4_BulletMax;break;
case 4:
Player_Fupao.Fupao5_Bullet=Player_Fupao.Fupao5_BulletMax;break;
case 5:
Player_Fupao.Fupao6_Bullet=Player_Fupao.Fupao6_BulletMax;break;
case 6:
Player_Fupao.Fupao7_Bullet=Player_Fupao.Fupao7_BulletMax;break;
}
switch(Player_SE.Se_Num){
case 0:
Player_SE.Se1_Bullet=Player_SE.Se1_BulletMax;break;
case 1:
Player_SE.Se2_Bullet=Player_SE.Se2_BulletMax;break;
case 2:
Player_SE.Se3_Bullet=Player_SE.Se3_BulletMax;break;
case 3:
Player_SE.Se4_Bullet=Player_SE.Se4_BulletMax;break;
case 4:
Player_SE.Se5_Bullet=Player_SE.Se5_BulletMax;break;
case 5:
Player_SE.Se6_Bullet=Player_SE.Se6_BulletMax;break;
case 6:
Player_SE.Se7_Bullet=Player_SE.Se7_BulletMax;break;
}
if(Player.Sp<Player.Sp_max){Player.Sp=Player.Sp_max;}
break;
// Buttons 1, 3 and 5 add one unit and charge the matching Danjia price. The unit is one round for
// Zhupao and Se and ten rounds for Fupao, matching how UI_2Jdk_TankSupply prices Fupao per 10.
case 1:switch(Player_Zhupao.Zhupao_Num){
case 0:
Player_Zhupao.Zhupao1_Bullet++;break;
case 1:
Player_Zhupao.Zhupao2_Bullet++;break;
case 2:
Player_Zhupao.Zhupao3_Bullet++;break;
case 3:
Player_Zhupao.Zhupao4_Bullet++;break;
case 4:
Player_Zhupao.Zhupao5_Bullet++;break;
case 5:
Player_Zhupao.Zhupao6_Bullet++;break;
case 6:
Player_Zhupao.Zhupao7_Bullet++;break;
}
Game.Gold-=UI_2Jdk_TankSupply.Danjia_Zhupao;break;
// Buttons 2, 4 and 6 set the selected slot to its maximum and charge the Quanjia cost computed
// from that same gap.
case 2:switch(Player_Zhupao.Zhupao_Num){
case 0:
Player_Zhupao.Zhupao1_Bullet=Player_Zhupao.Zhupao1_BulletMax;break;
case 1:
Player_Zhupao.Zhupao2_Bullet=Player_Zhupao.Zhupao2_BulletMax;break;
case 2:
Player_Zhupao.Zhupao3_Bullet=Player_Zhupao.Zhupao3_BulletMax;break;
case 3:
Player_Zhupao.Zhupao4_Bullet=Player_Zhupao.Zhupao4_BulletMax;break;
case 4:
Player_Zhupao.Zhupao5_Bullet=Player_Zhupao.Zhupao5_BulletMax;break;
case 5:
Player_Zhupao.Zhupao6_Bullet=Player_Zhupao.Zhupao6_BulletMax;break;
case 6:
Player_Zhupao.Zhupao7_Bullet=Player_Zhupao.Zhupao7_BulletMax;break;
}
Game.Gold-=UI_2Jdk_TankSupply.Quanjia_Zhupao;break;
case 3:switch(Player_Fupao.Fupao_Num){
case 0:
Player_Fupao.Fupao1_Bullet+=10;break;
case 1:
Player_Fupao.Fupao2_Bullet+=10;break;
case 2:
Player_Fupao.Fupao3_Bullet+=10;break;
case 3:
Player_Fupao.Fupao4_Bullet+=10;break;
case 4:
Player_Fupao.Fupao5_Bullet+=10;break;
case 5:
Player_Fupao.Fupao6_Bullet+=10;break;
case 6:
Player_Fupao.Fupao7_Bullet+=10;break;
}
Game.Gold-=UI_2Jdk_TankSupply.Danjia_Fupao;break;
case 4:switch(Player_Fupao.Fupao_Num){
case 0:
Player_Fupao.Fupao1_Bullet=Player_Fupao.Fupao1_BulletMax;break;
case 1:
Player_Fupao.Fupao2_Bullet=Player_Fupao.Fupao2_BulletMax;break;
case 2:
Player_Fupao.Fupao3_Bullet=Player_Fupao.Fupao3_BulletMax;break;
case 3:
Player_Fupao.Fupao4_Bullet=Player_Fupao.Fupao4_BulletMax;break;
case 4:
Player_Fupao.Fupao5_Bullet=Player_Fupao.Fupao5_BulletMax;break;
case 5:
Player_Fupao.Fupao6_Bullet=Player_Fupao.Fupao6_BulletMax;break;
case 6:
Player_Fupao.Fupao7_Bullet=Player_Fupao.Fupao7_BulletMax;break;
}
Game.Gold-=UI_2Jdk_TankSupply.Quanjia_Fupao;break;
case 5:switch(Player_SE.Se_Num){
case 0:
Player_SE.Se1_Bullet++;break;
case 1:
Player_SE.Se2_Bullet++;break;
case 2:
Player_SE.Se3_Bullet++;break;
case 3:
Player_SE.Se4_Bullet++;break;
case 4:
Player_SE.Se5_Bullet++;break;
case 5:
Player_SE.Se6_Bullet++;break;
case 6:
Player_SE.Se7_Bullet++;break;
}
Game.Gold-=UI_2Jdk_TankSupply.Danjia_Se;break;
case 6:switch(Player_SE.Se_Num){
case 0:
Player_SE.Se1_Bullet=Player_SE.Se1_BulletMax;break;
case 1:
Player_SE.Se2_Bullet=Player_SE.Se2_BulletMax;break;
case 2:
Player_SE.Se3_Bullet=Player_SE.Se3_BulletMax;break;
case 3:
Player_SE.Se4_Bullet=Player_SE.Se4_BulletMax;break;
case 4:
Player_SE.Se5_Bullet=Player_SE.Se5_BulletMax;break;
case 5:
Player_SE.Se6_Bullet=Player_SE.Se6_BulletMax;break;
case 6:
Player_SE.Se7_Bullet=Player_SE.Se7_BulletMax;break;
}
Game.Gold-=UI_2Jdk_TankSupply.Quanjia_Se;break;
case 7:
// One gold buys 10 points, the same rate Quanjia_Sp uses for its price.
Player.Sp+=10;Game.Gold-=1;break;
case 8:
// Refills Player.Sp and charges Quanjia_Sp, the truncated price of one gold per 10 points of the
// gap.
Player.Sp=Player.Sp_max;Game.Gold-=UI_2Jdk_TankSupply.Quanjia_Sp;break;
}
// Called after every Num, including values that matched no case, once gold and counts have been
// updated.
Game.Game_AllReTurn();
break;
case 1:UI_3Jdk_Tip.on=true;UI_3Jdk_Tip.Label_text="这可是好几吨重的……";break;
}
}
}
