/*
 * Carries an event key together with a list of parameter objects.
 */
using System.Collections.Generic;


public class ThreadEvent
{
    public string Key;
    public List<object> evParams = new List<object>();
}
