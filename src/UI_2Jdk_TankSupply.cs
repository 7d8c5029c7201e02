/*
 * Each late frame while UI_fire.UI_open is true and UI_fire.UI_Num is 1, fills the supply panel's
 * labels and recomputes refill prices for the selected Zhupao, Fupao and Se weapons and for
 * Player.Sp. Each price comes from the selected weapon's level and the gap between its BulletMax
 * and Bullet counts. The results are kept in public static fields, so UI_2Jdk_TankSupply_button
 * can enable its buttons and charge Game.Gold with the same numbers. Each label shows a price when
 * it is positive and a full-load text otherwise.
 */
using UnityEngine;

public class UI_2Jdk_TankSupply : MonoBehaviour {

public UILabel[] label_name;
public UILabel[] label_tip;
public UILabel[] label_dan;
/// <summary>
/// The Danjia_ fields hold the price of one purchase unit. They are recomputed on every frame the
/// panel is shown and keep their last value otherwise.
/// </summary>
public static int Danjia_Zhupao;
public static int Danjia_Fupao;
public static int Danjia_Se;
public UILabel[] label_quan;
/// <summary>
/// The Quanjia_ fields hold the cost of refilling from the current count up to the maximum.
/// Quanjia_all is their sum and is what the refill-everything button charges.
/// </summary>
public static int Quanjia_Zhupao;
public static int Quanjia_Fupao;
public static int Quanjia_Se;
public static int Quanjia_Sp;
public static int Quanjia_all;

// Use this for initialization
void Start () {
	
}

// Update is called once per frame
void LateUpdate () {
if(UI_fire.UI_open==true){
if(UI_fire.UI_Num==1){
label_name[0].text=Game.Player_Name+"的战车";
label_name[1].text=Game.Player_zhupao_Name;
label_name[2].text=Game.Player_fupao_Name;
label_name[3].text=Game.Player_se_Name;
label_name[4].text=Game.Player_chassis_Name;

label_tip[0].text=Game.Player_zhupao_Bullet+"/"+Game.Player_zhupao_Bullet_max;
label_tip[1].text=""+Game.Player_fupao_Bullet+"/"+Game.Player_fupao_Bullet_max;
label_tip[2].text=Game.Player_se_Bullet+"/"+Game.Player_se_Bullet_max;
label_tip[3].text=""+Player.Sp+"/"+Player.Sp_max;

// Zhupao_Num picks one of seven level-based formulas, and a value outside 0..6 leaves both prices
// at their previous values. For example, in case 0 a level of 2 gives 2*3+5 = 11 per round, and
// holding 14 of 20 rounds gives 11*6 = 66.
switch(Player_Zhupao.Zhupao_Num){
case 0:
Danjia_Zhupao=Player_Zhupao.Zhupao1_Lv*3+5;
Quanjia_Zhupao=Danjia_Zhupao*(Player_Zhupao.Zhupao1_BulletMax-Player_Zhupao.Zhupao1_Bullet);
break;
case 1:
Danjia_Zhupao=Player_Zhupao.Zhupao2_Lv*6+8;
Quanjia_Zhupao=Danjia_Zhupao*(Player_Zhupao.Zhupao2_BulletMax-Player_Zhupao.Zhupao2_Bullet);
break;
case 2:
Danjia_Zhupao=Player_Zhupao.Zhupao3_Lv*4+6;
Quanjia_Zhupao=Danjia_Zhupao*(Player_Zhupao.Zhupao3_BulletMax-Player_Zhupao.Zhupao3_Bullet);
break;
case 3:
Danjia_Zhupao=Player_Zhupao.Zhupao4_Lv*5+7;
Quanjia_Zhupao=Danjia_Zhupao*(Player_Zhupao.Zhupao4_BulletMax-Player_Zhupao.Zhupao4_Bullet);
break;
case 4:
Danjia_Zhupao=Player_Zhupao.Zhupao5_Lv*6+8;
Quanjia_Zhupao=Danjia_Zhupao*(Player_Zhupao.Zhupao5_BulletMax-Player_Zhupao.Zhupao5_Bullet);
break;
case 5:
Danjia_Zhupao=Player_Zhupao.Zhupao6_Lv*7+9;
Quanjia_Zhupao=Danjia_Zhupao*(Player_Zhupao.Zhupao6_BulletMax-Player_Zhupao.Zhupao6_Bullet);
break;
case 6:
Danjia_Zhupao=Player_Zhupao.Zhupao7_Lv*6+8;
Quanjia_Zhupao=Danjia_Zhupao*(Player_Zhupao.Zhupao7_BulletMax-Player_Zhupao.Zhupao7_Bullet);
break;
}
// Fupao is priced per 10 rounds. Level times a factor is truncated to int and raised to at least
// 1, and the missing rounds are counted in whole tens. For example, in case 0 a level of 50 gives
// (int)0.5 = 0, which is clamped to 1; 25 missing rounds give 25/10 = 2, so the refill costs 2,
// and a gap under 10 costs 0.
switch(Player_Fupao.Fupao_Num){
case 0:
Danjia_Fupao=Mathf.Clamp((int)(Player_Fupao.Fupao1_Lv*0.01f),1,9999999);
Quanjia_Fupao=Mathf.Clamp(Danjia_Fupao*((Player_Fupao.Fupao1_BulletMax-Player_Fupao.Fupao1_Bullet)/10),0,99999999);
break;
case 1:
Danjia_Fupao=Mathf.Clamp((int)(Player_Fupao.Fupao2_Lv*0.02f),1,9999999);
Quanjia_Fupao=Mathf.Clamp(Danjia_Fupao*((Player_Fupao.Fupao2_BulletMax-Player_Fupao.Fupao2_Bullet)/10),0,99999999);
break;
case 2:
Danjia_Fupao=Mathf.Clamp((int)(Player_Fupao.Fupao3_Lv*0.012f),1,9999999);
Quanjia_Fupao=Mathf.Clamp(Danjia_Fupao*((Player_Fupao.Fupao3_BulletMax-Player_Fupao.Fupao3_Bullet)/10),0,99999999);
break;
case 3:
Danjia_Fupao=Mathf.Clamp((int)(Player_Fupao.Fupao4_Lv*0.01f),1,9999999);
Quanjia_Fupao=Mathf.Clamp(Danjia_Fupao*((Player_Fupao.Fupao4_BulletMax-Player_Fupao.Fupao4_Bullet)/10),0,99999999);
break;
case 4:
Danjia_Fupao=Mathf.Clamp((int)(Player_Fupao.Fupao5_Lv*0.015f),1,9999999);
Quanjia_Fupao=Mathf.Clamp(Danjia_Fupao*((Player_Fupao.Fupao5_BulletMax-Player_Fupao.Fupao5_Bullet)/10),0,99999999);
break;
case 5:
Danjia_Fupao=Mathf.Clamp((int)(Player_Fupao.Fupao6_Lv*0.2f),1,9999999);
Quanjia_Fupao=Mathf.Clamp(Danjia_Fupao*((Player_Fupao.Fupao6_BulletMax-Player_Fupao.Fupao6_Bullet)/10),0,99999999);
break;
case 6:
Danjia_Fupao=Mathf.Clamp((int)(Player_Fupao.Fupao7_Lv*0.02f),1,9999999);
Quanjia_Fupao=Mathf.Clamp(Danjia_Fupao*((Player_Fupao.Fupao7_BulletMax-Player_Fupao.Fupao7_Bullet)/10),0,99999999);
break;

}
switch(Player_SE.Se_Num){
case 0:
Danjia_Se=Player_SE.Se1_Lv*5+8;
Quanjia_Se=Danjia_Se*(Player_SE.Se1_BulletMax-Player_SE.Se1_Bullet);
break;
case 1:
Danjia_Se=Player_SE.Se2_Lv*8+11;
Quanjia_Se=Danjia_Se*(Player_SE.Se2_BulletMax-Player_SE.Se2_Bullet);
break;
case 2:
Danjia_Se=Player_SE.Se3_Lv*6+9;
Quanjia_Se=Danjia_Se*(Player_SE.Se3_BulletMax-Player_SE.Se3_Bullet);
break;
case 3:
Danjia_Se=Player_SE.Se4_Lv*7+10;
Quanjia_Se=Danjia_Se*(Player_SE.Se4_BulletMax-Player_SE.Se4_Bullet);
break;
case 4:
Danjia_Se=Player_SE.Se5_Lv*8+11;
Quanjia_Se=Danjia_Se*(Player_SE.Se5_BulletMax-Player_SE.Se5_Bullet);
break;
case 5:
Danjia_Se=Player_SE.Se6_Lv*9+12;
Quanjia_Se=Danjia_Se*(Player_SE.Se6_BulletMax-Player_SE.Se6_Bullet);
break;
case 6:
Danjia_Se=Player_SE.Se7_Lv*8+11;
Quanjia_Se=Danjia_Se*(Player_SE.Se7_BulletMax-Player_SE.Se7_Bullet);
break;

}
// The price is one gold per 10 points of the gap, truncated and floored at 0: Sp_max 300 and Sp
// 255 give (int)4.5 = 4.
Quanjia_Sp=Mathf.Clamp((int)(0.1*(Player.Sp_max-Player.Sp)),0,999999999);
Quanjia_all=Quanjia_Zhupao+Quanjia_Fupao+Quanjia_Se+Quanjia_Sp;

label_dan[0].text=Danjia_Zhupao+"/1发";
label_dan[1].text=Danjia_Fupao+"/10发";
label_dan[2].text=Danjia_Se+"/1发";
label_dan[3].text="1/10装甲片";

// The two checks in each pair cover every value, so each label ends up showing either the positive
// price or the full-load text.
if(Quanjia_Zhupao>0){
label_quan[0].text=""+Quanjia_Zhupao;}
if(Quanjia_Zhupao<=0){
label_quan[0].text="已满载";}
if(Quanjia_Fupao>0){
label_quan[1].text=""+Quanjia_Fupao;}
if(Quanjia_Fupao<=0){
label_quan[1].text="已满载";}
if(Quanjia_Se>0){
label_quan[2].text=""+Quanjia_Se;}
if(Quanjia_Se<=0){
label_quan[2].text="已满载";}
if(Quanjia_Sp>0){
label_quan[3].text=""+Quanjia_Sp;}
if(Quanjia_Sp<=0){
label_quan[3].text="已满载";}
if(Quanjia_all>0){
label_quan[4].text=""+Quanjia_all;}
if(Quanjia_all<=0){
label_quan[4].text="已满载";}
}
}

}
}
