/*
 * Lets the player grab a ball under the mouse and fling it at a target collider. Awake collects
 * the scene's numbered balls. In Update, a press selects a ball and freezes the other untouched
 * ones, dragging over the target aims a direction transform, and releasing or holding too long
 * calls Throw. Stable_Balls, run 0.1 s later, returns the frozen balls to physics.
 */
using UnityEngine;
using System.Collections.Generic;

public class Throw_ball : MonoBehaviour {
    public Camera Cam;
    public float Force_Forward;
    public float Force_Up;
    private Ray R;
    private RaycastHit H;
    private RaycastHit H2;
    private GameObject Selected_Ball;
    public Transform Direction_Vector;
    private float Init_Height;
    private float Current_Height;
    private float Current_Z;
    public float inisial_p;
    private float T;
    /// <summary>
    /// Seconds of aiming over the target after which the ball is thrown without waiting for
    /// release; T counts toward it.
    /// </summary>
    private float Max_Allowed_Time = 0.3f;
    /// <summary>
    /// Counter for the Ball name lookup; after Awake it is one past the last ball found, e.g. 5
    /// when Ball1 to Ball4 exist.
    /// </summary>
    public int B = 1;
    private Transform Tin_Collider;
    public List<GameObject> Total_Balls;
    public List<GameObject> Other_Balls;
    private bool Had_Move;
    // Use this for initialization
    void Awake () {
        B = 1;
        Total_Balls = new List<GameObject>();
        Other_Balls = new List<GameObject>();
        // Stops at the first missing number, so with no Ball3 a Ball4 is never collected.
        while (true) {
            GameObject O;
            O = GameObject.Find("Ball" + B.ToString());
            if (O) {
                Total_Balls.Add(O);
            } else { break; }
            B += 1;
        }
        Tin_Collider = GameObject.Find("Tin_Collider").transform;
    }
    void Start() {
        
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetKeyDown(KeyCode.Mouse0)) {
            R = Cam.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(R, out H)) {
                if (H.collider.tag =="Ball") {
                    Selected_Ball = H.collider.gameObject;
                    Selected_Ball.rigidbody.isKinematic = true;
                    Selected_Ball.rigidbody.constraints = RigidbodyConstraints.None;
                    // Marking the picked ball counted keeps it out of the freeze loop below.
                    Selected_Ball.GetComponent<Ball_Status>().IsCounted = true;
                    // Other balls not yet thrown or counted stay kinematic, with colliders off,
                    // until Stable_Balls runs.
                    for(int S = 0;S<Total_Balls.Count;S++) {
                        if (!Total_Balls[S].GetComponent<Ball_Status>().IsThrown &&
                            !Total_Balls[S].GetComponent<Ball_Status>().IsCounted) {
                                Other_Balls.Add(Total_Balls[S]);
                                Total_Balls[S].rigidbody.isKinematic = true;
                                Total_Balls[S].GetComponent<SphereCollider>().enabled = false;
                        }
                    }
                    // Init_Height is recorded here but nothing reads it.
                    Init_Height = H.point.y;
                    // Starting the aim transform at the ball makes LookAt point it from the ball
                    // to the cursor's hit point.
                    Direction_Vector.position = Selected_Ball.transform.position;
                    T = 0;
                }
            }
        }
        // T grows only on frames whose ray hits the target collider; once Throw clears
        // Selected_Ball, this block stops running.
        if (Input.GetKey(KeyCode.Mouse0) && Selected_Ball) {
            
            R = Cam.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(R, out H)) {
                
                if (H.collider.name == "Tin_Collider") {
                    
                    Direction_Vector.LookAt(H.point);
                    Had_Move = true;
                    T += Time.deltaTime;
                    if (T>Max_Allowed_Time) {
                        Throw();
                        Invoke("Stable_Balls",0.1f);
                    }
                }
            }
        }
        // Launches only if the ball was aimed at least once; otherwise it just drops back into
        // physics. Stable_Balls is scheduled on every release, selection or not.
        if (Input.GetKeyUp(KeyCode.Mouse0)) {
            if (Selected_Ball && Had_Move) {
                Selected_Ball.GetComponent<Ball_Status>().IsThrown = true;
                Throw();
            }
            if (Selected_Ball) {
                Selected_Ball.GetComponent<SphereCollider>().enabled = true;
                Selected_Ball.rigidbody.isKinematic = false;
                Selected_Ball = null;
            }
            Invoke("Stable_Balls",0.1f);
        }
    }
    /// <summary>
    /// Physics is restored before the forces, since AddForce does nothing on a kinematic body.
    /// </summary>
    void Throw() {
        Had_Move = false;
        Selected_Ball.GetComponent<SphereCollider>().enabled = true;
        Selected_Ball.rigidbody.isKinematic = false;
        Selected_Ball.rigidbody.AddForce(Direction_Vector.forward * Force_Forward);
        Selected_Ball.rigidbody.AddForce(0,Force_Up,0);
        Selected_Ball = null;
    }
    /// <summary>
    /// Each ball is nudged up 0.01 units as physics returns, and the list is emptied for the next
    /// grab.
    /// </summary>
    void Stable_Balls() {
        for(int S = 0;S<Other_Balls.Count;S++) {
            Other_Balls[S].rigidbody.isKinematic = false;
            Other_Balls[S].GetComponent<SphereCollider>().enabled = true;
            Vector3 V = Other_Balls[S].transform.position;
            V.y += 0.01f;
            Other_Balls[S].transform.position = V;
        }
        Other_Balls.Clear();
    }
}
