/*
 * Drives a car by adding vertical input to a velocity vector, turning at a rate proportional to
 * speed, damping and clamping that vector, then bending its direction toward the car's facing by
 * Traction. Holding space is a drift: thrust stops, drag is removed, skid trails and drift audio
 * turn on, and the score rises by one each frame. Scores of 500 and 700 recolor the score text.
 * Hitting the object named "Bitis" freezes time and shows a pass or fail message depending on
 * reaching 700.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CarController : MonoBehaviour
{
    public GameObject whell1;
    public GameObject whell2;
    public GameObject[] tekerler;

    public float MoveSpeed = 50;
    public float MaxSpeed = 14;
    public float Drag = 0.94f;
    public float Traction = 3;
    public float SteerAngle = 20;

    public TrailRenderer trail1;
    public TrailRenderer trail2;
    public AudioSource drift;
    public AudioSource engine;

    public Text puanTxt;
    public Text durumTxt;
    private BtnController btnController;

    private float rotasyonHizi = 0f;

    Vector3 MoveForce;

    private float originalPitch;

    public int puan = 0;
    void Start()
    {
        Time.timeScale = 1;
        btnController = FindObjectOfType<BtnController>();

        originalPitch = drift.pitch;

        durumTxt.enabled = false;
    }

    void Update()
                                                 
    {
        if (puan < 500)
        {
            puanTxt.color = Color.red;
            puanTxt.text = "Score (x):" + puan;
        }


        if (puan >= 500)
        {
            puanTxt.color = Color.yellow;
            puanTxt.text = "Score (x):" + puan;
        }

        
        // This check runs after the 500 check, so at 700 or more green replaces yellow.
        if ( puan >= 700)
        {
            puanTxt.color = Color.green;
            puanTxt.text = "Score (ok):" + puan;
        }



        // MoveForce.z is the world-space z component, so wheel spin depends on heading as well as
        // speed.
        rotasyonHizi = MoveForce.z * 100;


        foreach(GameObject wheel in tekerler)
        {
            wheel.transform.Rotate(Vector3.right * Time.deltaTime * rotasyonHizi);
        }
        





        MoveForce += transform.forward * MoveSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
        transform.position += MoveForce * Time.deltaTime;

        float x = Input.GetAxis("Horizontal");

        transform.Rotate(Vector3.up * x * MoveForce.magnitude * SteerAngle * Time.deltaTime);

        MoveForce *= Drag;
        MoveForce = Vector3.ClampMagnitude(MoveForce, MaxSpeed);

        Debug.DrawRay(transform.position,MoveForce.normalized*3);
        Debug.DrawRay(transform.position, transform.forward*3 , Color.blue);
        // With Traction 3 and deltaTime 0.02, t is 0.06, so the direction moves 6% of the way
        // toward the car's forward vector each frame before being rescaled by the current speed.
        MoveForce = Vector3.Lerp(MoveForce.normalized, transform.forward, Traction * Time.deltaTime) * MoveForce.magnitude;

        engine.pitch = originalPitch + MoveForce.magnitude * .3f;

        if (Input.GetKey("space"))
        {
            // The score counts frames, so the rate of gain depends on the frame rate; Drag 1 stops
            // speed from decaying during the drift.
            puan = puan + 1;
            MoveSpeed = 0;
            Drag = 1;
            trail1.startWidth = 0.15f;
            trail2.startWidth = 0.15f;
            drift.mute = false;
        }
        else if (Input.GetKey("r"))
        {
            SceneManager.LoadScene("ScenesOne");
        }
        else if (Input.GetKey("escape"))
        {
            btnController.btnBack();
        }
        else
        {
            MoveSpeed = 25;
            Drag = 0.995f;
            trail2.startWidth = 0f;
            trail1.startWidth = 0f;
            drift.mute = true;
        }




      
    }


    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name.Equals("Bitis"))
        {
            if (puan >= 700)
            {
                durumTxt.enabled = true;
                durumTxt.color = Color.green;
                durumTxt.text = "Tebrikler puan yeterli! Bölümü Geçtiniz";

                // A time scale of 0 makes deltaTime 0, which stops movement; Start sets it back to
                // 1 when the scene reloads.
                Time.timeScale = 0;
            }

            else
            {
                durumTxt.enabled = true;
                durumTxt.color = Color.red;
                durumTxt.text = "Puan Yetersiz Lütfen Tekrar Deneyin (R)";
                Time.timeScale = 0;
            }
        }
    }
}
