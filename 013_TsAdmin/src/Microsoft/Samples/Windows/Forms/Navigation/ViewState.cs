using System;

namespace Microsoft.Samples.Windows.Forms.Navigation
{
/// <summary>
/// Provides a hash table for storing arbitrary named properties. Used to 
/// store intermediate results and variables between pages in a wizard.
/// </summary>
public class ViewState
{
    /// <summary>
    /// Keys use default string equality, so names are case-sensitive.
    /// </summary>
    private System.Collections.Hashtable state = new System.Collections.Hashtable();
    
  /// <summary>
  /// Reads the state value from the hash table.
  /// </summary>
  /// <param name="propertyName">The name of the state value.</param>
  /// <returns>The value of the state object, cast as an Object.</returns>
  public Object ReadProperty(String propertyName)
  {
    
    // An unknown name returns null, just like a stored null. A null name throws.
    return state[propertyName];
    
  }

  /// <summary>
  /// Writes the state value into the hash table.
  /// </summary>
  /// <param name="propertyName">The name of the state value.</param>
  /// <param name="propertyValue">The value to be stored. Can be any 
  /// CLS compliant value.</param>
  public void WriteProperty(String propertyName, Object propertyValue)
  {
      
    // Writing an existing name replaces its earlier value. A null name throws.
    state[propertyName] = propertyValue;
    
  }
}
}
