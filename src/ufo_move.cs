/*
 * Wanders an object between random integer points in a rectangle, drawing a new one every 10
 * seconds, and moves Obj to its x and y while Obj keeps its own z. After 20 seconds Fly_on
 * switches it from Speed to FlySpeed for good. Once Game.Boss_Ufo_Timer is positive, both objects
 * are destroyed.
 */
using UnityEngine;

public class ufo_move : MonoBehaviour {
    private bool Fly_on;
    public float Speed,FlySpeed;
    //移动的时间序列
    private float Fly_timer;
    public int X_min, X_max, Y_min, Y_max;
    private float move_timer;
   
    private bool move_on;
    private Vector3 tag_v3;
    
    private float Rot_z;
    public GameObject Obj;
    void Start () {
		
	}
	void Update () {
		
	}
    private void LateUpdate()
    {
        if (Game.Boss_Ufo_Timer > 0)
        {
            // Destroy takes effect after the current update loop, so the rest of this method still
            // runs this frame.
            Destroy(Obj.gameObject);
            Destroy(this.gameObject);
        }
        if (move_on == false)
        {
            move_on = true;
            tag_v3 = new Vector3(Random.Range(X_min, X_max), Random.Range(Y_min, Y_max), 0);
        }

        if (transform.position.x > tag_v3.x + 0.1 || transform.position.y > tag_v3.y + 0.1 || transform.position.x < tag_v3.x - 0.1 || transform.position.y < tag_v3.y - 0.1)
        {
            //开始计算怪物的角度
            Rot_z = Mathf.Atan((transform.position.y - tag_v3.y) / (transform.position.x - tag_v3.x)) * Mathf.Rad2Deg;
            if (transform.position.x - tag_v3.x < 0)
            {
                Rot_z = Rot_z - 90;
            }
            else { Rot_z = Rot_z + 90; }
            // The turn is capped at 300 degrees per second.
            transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Rot_z, 300 * Time.deltaTime));
            if (Fly_on == false) { transform.Translate(Vector3.up * Time.deltaTime * Speed); }
            if (Fly_on == true) { transform.Translate(Vector3.up * Time.deltaTime * FlySpeed); }
            
        }
        Obj.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, Obj.transform.position.z);
        if (move_on == true)
        {
            if ((move_timer += Time.deltaTime) >= 10)
            {
                move_timer = 0f;
                move_on = false;
            }
        }
        if (Fly_on == false)
        {
            // Nothing clears Fly_on, so this timer stops counting once it fires.
            if ((Fly_timer += Time.deltaTime) >= 20)
            {
                Fly_timer = 0f;
                Fly_on = true;            }
        }
    }
}
