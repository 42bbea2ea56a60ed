using UnityEngine;
using UnityEngine.UI;



[System.Serializable]
public class isGG : MonoBehaviour {
public Image image;


public virtual void  Start (){
image =  (Image)this.gameObject.GetComponent(typeof (Image));
float a = 0;
// The overlay starts fully transparent.
image.color = new Color(image.color.r, image.color.g, image.color.b, a);


}

public virtual void  Update (){
if(darkness.isgameover == true){

// It fades in at 0.5 alpha per second once the game is over, so it reaches opaque in about 2 s.
float a = image.color.a + 0.5f * Time.deltaTime;
image.color = new Color(image.color.r, image.color.g, image.color.b, a);



}




}
}
