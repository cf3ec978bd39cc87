/*
 * Drives the player each frame. Update reads the vertical axis into axisZ and sets the animator's
 * "hiz" speed parameter. Move then uses that same axisZ to go forward or back along local Z, and
 * Look turns the body around the world Y axis with horizontal mouse movement. Update must set
 * axisZ before Move runs.
 */
using UnityEngine;


public class CaraterController : MonoBehaviour
{
    [SerializeField] public float moveSpeed;
    [SerializeField] public float lookSensivity;
    [SerializeField] public float maxXRot;
    [SerializeField] public float minXRot;

    private float axisZ;
    public Transform cam;
    private float curXRot;

    Animator animator;


    


    private void Start()
    {
        animator = GetComponent<Animator>();
       
        
    }

    private void Update()
    {

        if (Input.GetKey(KeyCode.W))
        {
            animator.SetFloat("hiz", 1.6f);
            axisZ = Input.GetAxis("Vertical");

            if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.W))
            {
                animator.SetFloat("hiz", 15);
                
                axisZ = Input.GetAxis("Vertical");
            }
        }
       
       
        else
        {
            
            animator.SetFloat("hiz", 0);
            axisZ = Input.GetAxis("Vertical");
        }

        Vector3 _moveDir = new Vector3(0, 0, axisZ);
        // Eases "hiz" toward the input strength, clamped to 1. Damp time is 1, and the delta
        // passed is three times the frame time, so full forward input settles near 1 fairly
        // quickly.
        animator.SetFloat("hiz", Vector3.ClampMagnitude(_moveDir, 1).magnitude, 1, Time.deltaTime * 3);

       
        Move();
        Look();
    }
    void Move()
    {
        // Scaling by deltaTime makes the speed moveSpeed units per second at full input, whatever
        // the frame rate.
        transform.Translate(0, 0, axisZ * moveSpeed * Time.deltaTime);
    }
    private void Look()
    {
        float y = Input.GetAxis("Mouse X") * lookSensivity;


        float x = Input.GetAxis("Mouse Y") * lookSensivity;


        // Only yaw is applied: each frame the body turns by mouse X times lookSensivity degrees.
        transform.eulerAngles += Vector3.up * y;
    }
    
     

    
}
