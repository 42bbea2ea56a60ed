/*
 * Shows its image at half alpha while Dplayctrl.ishurt is true. Otherwise it fades the image by
 * 0.2 per second, so from 0.5 it clears in 2.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;





[System.Serializable]
public class ishurt : MonoBehaviour {
public Image image;


public virtual void  Start (){
image =  (Image)this.gameObject.GetComponent(typeof (Image));
image.color = new Color(image.color.r, image.color.g, image.color.b, 0);


}

public virtual void  Update (){

if(Dplayctrl.ishurt == true){

image.color = new Color(image.color.r, image.color.g, image.color.b, 0.5f);



}
if(Dplayctrl.ishurt == false){

image.color = new Color(image.color.r, image.color.g, image.color.b, image.color.a - 0.2f * Time.deltaTime);



}




}
}
