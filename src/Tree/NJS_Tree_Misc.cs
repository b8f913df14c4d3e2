/*
 * Holds a parameter list as ordered name/type pairs and turns it into a single type, PHP parameter
 * text written to a caller's writer, or a typed display string.
 */
using System;
using System.Collections.Generic;

namespace NotJavaScript.Tree
{

  public class Field
  {
    public gType Typ;
    public string Name;
    public Field(string n,gType t)
    {
      Typ=t;
      Name=n;
    }
  }

  public class Arguments
  {
    public List<Field> Args;
    public Arguments()
    {
      Args=new List<Field>();
    }
    public void Add(Field x)
    {
      Args.Add(x);
    }
    /// <summary>
    /// Zero parameters give unit, one gives its own type unwrapped, and more give a tuple in
    /// declaration order.
    /// </summary>
    public gType _TypeOf()
    {
      if(Args.Count==0)
        return new Type_Unit();
      if(Args.Count==1)
        return Args[0].Typ;
      Type_Tuple KR=new Type_Tuple();
      foreach(Field f in Args)
      {
        KR.Add(f.Typ);
      }
      return KR;
    }
    public void _PhpOf(Environment E, System.IO.StringWriter O)
  {
    int C=0;
    O.Write("(");
    foreach(Field F in Args)
    {
      if(C>0)
        O.Write(",");
      // Types are dropped in PHP output, so parameters a and b become ($a,$b).
      O.Write("$"+F.Name);
      C++;
    }
    O.Write(")");
  }
    public string str()
    {
        System.IO.StringWriter SW = new System.IO.StringWriter();
        int C = 0;
        SW.Write("(");
        foreach (Field F in Args)
        {
            if (C > 0)
                SW.Write(",");
            SW.Write(F.Typ.str()+" "+F.Name);
            C++;
        }
        SW.Write(")");
        return SW.ToString();
    }
  }

}
