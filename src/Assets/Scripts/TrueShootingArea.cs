/*
 * Alternates which shooting area is active. Each instance checks its own tag: a ball touching the
 * bottom area can hide it and show the top one at a random x, and a ball touching the top area can
 * do the reverse. Start hides the top area, so play begins with only the bottom area shown.
 */
using UnityEngine;

public class TrueShootingArea : MonoBehaviour
{
    public GameObject trueShootingAreaBot;
    public GameObject trueShootingAreaTop;
    /// <summary>
    /// Per-instance counter that each ball contact raises by one. The bottom area switches on even
    /// values, so its first contact (count 2) switches; the top area switches on odd values.
    /// </summary>
    int fireNumber=1;
    bool isDeleted;
    bool isDone;
    float maximumTime=2f;
    Rigidbody2D physic;
    public Transform trueShootingAreaBotT;
    public Transform trueShootingAreaTopT;
    public GameObject ball;

    void Start()
    {
        physic=GetComponent<Rigidbody2D>();
        // Needs both area objects assigned. Every instance's Start hides the top area.
        trueShootingAreaTop.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
   
    private void OnTriggerEnter2D(Collider2D col) {
        // tag is this object's own tag, which lets one script serve both colliders.
        if(tag=="AreaColliderBot" && col.tag=="ball")//Bunu alt shooting alan ile top çarpışırsa temas edince gibi okuyoruz
        {
            fireNumber++;
            if(fireNumber%2==0)
            {
                trueShootingAreaBot.SetActive(false);
                // The new x is drawn from -6.9 to 6.9, with y fixed and no rotation.
                trueShootingAreaTop.transform.SetPositionAndRotation(new Vector3(Random.Range(-6.9f,6.9f),4.76f,0f),Quaternion.identity);
                trueShootingAreaTop.SetActive(true);
                
            }
       
        }
        if(tag=="AreaColliderTop" && col.tag=="ball")
        {
            fireNumber++;
            Debug.Log(fireNumber.ToString());
            if(fireNumber%2==1)
            {
                trueShootingAreaTop.SetActive(false);
                trueShootingAreaBot.transform.SetPositionAndRotation(new Vector3(Random.Range(-6.9f,6.9f),-4.74f,0f),Quaternion.identity);
                trueShootingAreaBot.SetActive(true);
                
            }

        }
    }
}
