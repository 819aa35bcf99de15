/*
 * Keeps a value and its maximum and mirrors both to a bar. CurrentVal is clamped to 0..MaxVal,
 * e.g. 150 with max 100 stores 100. Initialise sets MaxVal first so that clamp uses the serialized
 * maximum.
 */
using UnityEngine;

[System.Serializable]
public class Stats 
{
  [SerializeField]
  BarScripts bar;

  [SerializeField]
  float maxVal;

  [SerializeField]
  float currentVal;

  public float CurrentVal
  {
    get
      {
            return currentVal;

      }
      set
      {
     this.currentVal = Mathf.Clamp(value, 0, MaxVal);
     bar.Value = currentVal;
      }
     

  }
  public float MaxVal
  {
    get { return maxVal; }
    set
      {
       this.maxVal = value;
       bar.MaxValue = maxVal;
        }

  }

  

    public void Initialise()
    {
        this.MaxVal = maxVal;
        this.CurrentVal = currentVal;
        
        
    }
  
  
}
