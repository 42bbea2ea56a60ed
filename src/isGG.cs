/*
 * Starts its own image fully transparent and, once darkness.isgameover is set, raises its alpha by
 * 0.5 per second, reaching 1 after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;



[System.Serializable]
public class isGG : MonoBehaviour {
public Image image;


public virtual void  Start (){
image =  (Image)this.gameObject.GetComponent(typeof (Image));
image.color = new Color(image.color.r, image.color.g, image.color.b, 0);


}

public virtual void  Update (){
if(darkness.isgameover == true){

image.color = new Color(image.color.r, image.color.g, image.color.b, image.color.a + 0.5f * Time.deltaTime);



}




}
}
