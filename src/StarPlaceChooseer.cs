/*
 * Places bonus objects at the placement objects p1 to p3 when CreateBonuses is called. The bonus
 * kind is "star" unless the plane's miles have reached the shared mile marker. In that case a die
 * picks a kind, its range widening with miles, and the marker moves ahead. pmode 0 puts one bonus
 * at a random placement, and any other pmode puts a bonus at every placement. pmode 2 forces
 * "star".
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class StarPlaceChooseer : MonoBehaviour
{
    //there could be anywhere from 1 to 3 placement objects.  for each one found, a bonus is created
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    
    /// <summary>
    /// Static, so every chooser shares and advances the same marker.
    /// </summary>
    public static float nextGoodieMileMarker = .5f; //sections on globe for goodies
    
    public ObjectScript os;
    
    private ArrayList array; //will store prefabs
    private GameObject prf;  
    private GameObject pl; 
    private BonusScript pf;
    public int dice;
    public string str;
    
    public int dm; //die max
    
    public int pmode;

    public bool act;

    private int i;
    
    /// <summary>
    /// act starts true; while it is false, CreateBonuses does nothing.
    /// </summary>
    public StarPlaceChooseer() => act=true;

    public virtual void Awake()
    {  
    }

    public virtual void CreateBonuses()
    {
    
        if (act) {
       
        
            //--Add them to list (prefabs)
            array = new ArrayList();
            
            
            for( i=1; i<4; i++) { //start at 1, go until you have objects.  gameobject1... 2... etc 
            
        
                // Reads the public field named p1, p2 or p3 by reflection; the first null ends the
                // scan, so with p1 set, p2 null and p3 set only p1 is used.
                prf = (this.GetType().GetField( "p"+i).GetValue(this) as GameObject);
                if(prf==null) {
                    break;    
                }
                
                
                  
                
                array.Add(prf);  
                 
            }
            
            if(array.Count==0) {
            
                return;
            }
      
      
      
            
            str = "star";
           
           //---Which object will we choose as a star?
            dm = System.Convert.ToInt32(Mathf.Floor(os.ps.miles/3f));
            if(dm> 5) {
                dm = 5;
            }
            dm+=1; //now a max dice value
            
            if(nextGoodieMileMarker<=PlaneScript.self.miles) {
            
                // With the marker at 0.5 and 1 mile, the marker moves to between 1.8 and 2.3.
                nextGoodieMileMarker+=(.3f+PlaneScript.self.miles+(UnityEngine.Random.value*.5f));
                
                dice = System.Convert.ToInt32(1+Mathf.Floor(UnityEngine.Random.value*dm ));
                
                if (dice == 1) {
                    str="superstar";
                }
                if (dice == 2) {
                    str = "boost";
                }
                if (dice == 3) {
                    str = "strato";
                }
                if (dice == 4) {
                    str = "storm";
                }
                if (dice == 5) {
                    str = "space";
                }
                if (dice == 6) {
                    str = "bomb";
                }
            
            }
            
            if(pmode==2) {
                str = "star";
            }
        
            if(pmode==0) { //place random
       
                // Min keeps the index on the last entry if Random.value returns 1.
                pl =  array[System.Convert.ToInt32(Mathf.Min(Mathf.Floor(UnityEngine.Random.value*array.Count), array.Count-1))] as GameObject;
            
                pf = os.ts.AddBonus(str);
            
                pf.transform.position = pl.transform.position;
                pf.gameObject.transform.parent = pl.transform.parent;
            } else {
                for(i=0;i<array.Count;i++) { 
                    pl =  array[i] as GameObject;
                    
                    // Only the last placement gets the chosen kind; earlier ones get plain stars.
                    if(i==array.Count-1) pf = os.ts.AddBonus(str);
                    else pf = os.ts.AddBonus("star");
                    
                    pf.transform.position = pl.transform.position;
                       
                    pf.transform.parent = pl.transform.parent;
                
                
                }
            
            }
        
        }
    }
    
    public virtual void Main() {}
}
