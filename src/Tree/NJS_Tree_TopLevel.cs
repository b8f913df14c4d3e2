/*
 * Registers top-level functions and prototypes with the Environment and emits function bodies as
 * PHP. Register adds each functional type. CompileBody then type-checks the body in one pushed
 * scope and translates it in a second. It writes a PHP function <namespace>_NS_<name> plus a
 * FUNPTR_ class whose Ev forwards to it, so the function can be passed as a value. main is handled
 * separately: it takes no arguments and gets no prefix and no FUNPTR_ class.
 */
using System;
using System.Xml.Serialization;

namespace NotJavaScript.Tree
{
  public class NamedPrototype : GlobalDecl
  {
    gType returntype;
    public string name;
    Arguments args;
    public NamedPrototype(gType rt,string n,Arguments a)
    {
      returntype=rt;name=n;args=a;
    }
    public gType _TypeOf()
    {
      return new Type_Functional(args._TypeOf(),returntype);
    }
    public void Register(Environment E)
    {
      E.AddFunction(name, _TypeOf());
    }
  }

  public class FunctionProperties
  {
      public bool Export;
      public bool CommandGET;
      public bool CommandPOST;
      public FunctionProperties()
      {
      }
  }

  public class NamedFunction : GlobalDecl
  {
    gType returntype;
    public string name;
    public Arguments args;
    Block code;
    public bool Export;
    public FunctionProperties Properties;
    public NamedFunction(FunctionProperties fp,gType rt,string n,Arguments a,Block b)
    {
        Export = fp.Export;
        Properties = fp;
      returntype=rt;name=n;args=a;code=b;
    }
    public gType _TypeOf()
    {
      return new Type_Functional(args._TypeOf(),returntype);
    }
    /// <summary>
    /// Example: namespace app and function add give the return type text, then app_NS_add, then the
    /// argument list text and a semicolon.
    /// </summary>
    public string _Prototype(string ns)
    {
        return returntype.str()+" "+ns+"_NS_"+name+args.str()+";";
    }

    public void Register(Environment E)
    {
      E.AddFunction(name, _TypeOf());
    }

    public void CompileBody(Environment E)
    {
        // Set before both typing and translation so the body sees this function's return type.
        E.CurrentReturnType = returntype;

        if (!name.Equals("main"))
            {    
              // Arguments are declared inside a pushed scope that is popped after typing, so they
              // do not remain in E. The same declarations are repeated for the translation pass.
              E.Push();
              int C=0;
              foreach(Field f in args.Args)
              {
                  E.Declare(f.Name, f.Typ);
              }
              
              code._WellType(E);
              E.Pop();
              System.Console.WriteLine(_TypeOf().str());
              E.Push();
              C = 0;

              foreach (Field f in args.Args)
              {
                  E.Declare(f.Name, f.Typ);
              }

              System.IO.StringWriter SW = new System.IO.StringWriter();
              code._PhpOf(E,SW);
              E.Pop();

              string param="";
              // Example: arguments a and b give param "$a,$b", used both for the PHP signature and
              // for the forwarding call inside Ev.
              foreach(Field f in args.Args)
              {
                if(C>0)
                  param+=",";
                param=param+"$"+f.Name;
                C++;
              }
              E.WriteLine("function "+E.CurrentNameSpace+"_NS_"+name+"("+param+")");

                E.WriteLine( SW.ToString().Trim());    

                E.WriteLine("class FUNPTR_" + E.CurrentNameSpace+"_NS_"+name + "");
                E.WriteLine("{");
                E.WriteLine("	public function Ev(" + param + ")");
                E.WriteLine("	{");
                E.WriteLine("		return " + E.CurrentNameSpace + "_NS_" + name + "(" + param + ");");
                E.WriteLine("	}");
                E.WriteLine("}");
            }
        else
            {
            // main is rejected if it has arguments, and is written as plain main().
            if(args.Args.Count>0)
              {
              System.Console.Error.WriteLine("Sorry, main() can not have arguments!");
              throw new System.Exception("Main has no parameters");
            }

              E.Push();
              code._WellType(E);
              E.Pop();
              System.Console.WriteLine(_TypeOf().str());

              E.Push();

              System.IO.StringWriter SW = new System.IO.StringWriter();

              code._WellType(E);
              code._PhpOf(E,SW);

              E.Pop();

              E.WriteLine("function main()");

                E.WriteLine( SW.ToString().Trim());
}
    }
  }
}
