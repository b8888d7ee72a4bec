/*
 * A behaviour whose Start and Update are empty, so attaching it changes nothing.
 */
using UnityEngine;

///
/// Define test.
///
public class test : MonoBehaviour
{
    void Start()
    {

    }
    
    void Update()
    {

    }
}
