/*
 * Type-checks and translates two expression forms into PHP: anonymous functions and function
 * application. An anonymous function becomes a generated PHP class CLOSURE_<namespace>_<counter>.
 * Its Ev method holds the translated body and its constructor stores the captured outer variables.
 * The expression itself becomes a construction of that class. An application either calls a global
 * function directly by its namespaced PHP name, or calls Ev on the callee value wrapped in _I_.
 * DebugInformation and DebugRange format the source positions that prefix each error written to
 * standard error.
 */
using System;

namespace NotJavaScript.Tree
{
  public class InlineFunction : Expression
  {
    gType ReturnType;
    Arguments args;
    Block code;
    DebugInformation Debug;
    public InlineFunction(gType rt,Arguments a,Block b,DebugInformation di)
    {
      ReturnType=rt;
      args=a;
      code=b;
      Debug=di;
    }
    public void _Map(Walk W)
    {
      W.Step(code);
    }
    /// <summary>
    /// Builds the function type first, then type-checks the body in a fresh Environment where each
    /// argument is declared and ReturnType is the expected return type. Each failure prints its own
    /// code, 1018 or 1021, and is rethrown.
    /// </summary>
    public gType _TypeOf(Environment E)
    {
      Type_Functional KR;
      try
      {
      KR=new Type_Functional(args._TypeOf(),ReturnType);
      }
      catch(Exception)
      {
          Console.Error.WriteLine(Debug.ErrorPrefix(1018)+"Anonymous Function can not type arguments");
        throw;
      }

      try
      {
            Environment E2 = new Environment(true,E.Enumerations,E.Contracts,E.Functions,ReturnType,E.CurrentNameSpace);

            foreach (Field f in args.Args)
                E2.Declare(f.Name, f.Typ);
      code._WellType(E2);
      }
      catch(Exception ez)
      {
          Console.Error.WriteLine(Debug.ErrorPrefix(1021)+"Anonymous Function can not well type code body");
        throw ez;
      }

      return KR;
    }
    public void _PhpOf(Environment E, System.IO.StringWriter O)
    {

        if (E.InsideDatabaseConnection)
        {
            Console.Error.WriteLine(Debug.ErrorPrefix(3001) + "Can not construct a closure whilst inside a database connection");
            throw new Exception("can't while inside a database connection");
        }

          // First pass: the body is translated only so that E2 records which outer names it reads.
          // This text is discarded, and the body is translated again once those names are
          // declared.
          System.IO.StringWriter SW = new System.IO.StringWriter();
          Environment E2 = new Environment(true,E.Enumerations,E.Contracts,E.Functions,ReturnType,E.CurrentNameSpace);

            foreach (Field f in args.Args)
                E2.Declare(f.Name, f.Typ);

          code._PhpOf(E2,SW);

          System.Collections.Generic.List<string> req = E2.GetExternalRequests();

          // Example: namespace app and counter 3 give className app_3 and class CLOSURE_app_3.
          string className = E.CurrentNameSpace + "_" + E.AnonyClassCounter;
          string parameters = "";
          int count = 0;

          foreach( Field F in args.Args)
          {
              if(count>0)
              {
                  parameters+=",";
                  
              }
              parameters += "$"+F.Name;

                  count++;
          }

          // The second environment is built with false instead of true. Each captured name is
          // declared with the type it has in the outer E, so the body treats it as a local that Ev
          // copies from a field.
          E2 = new Environment(false,E.Enumerations,E.Contracts,E.Functions,ReturnType,E.CurrentNameSpace);

          foreach(string External in req)
          {
              gType T1 = E.FindType(External);

              // A named type is swapped for the contract or enumeration it names, with contracts
              // checked first. Other types stay as FindType returned them.
              if( T1 is Type_NamedType)
              {
                  if(E.Contracts.ContainsKey((T1 as Type_NamedType).Name))
                      T1 = E.Contracts[(T1 as Type_NamedType).Name];
                  else if(E.Enumerations.ContainsKey((T1 as Type_NamedType).Name))
                      T1 = E.Enumerations[(T1 as Type_NamedType).Name];
              }

            E2.Declare(External,T1); 

          }
          

          foreach (Field f in args.Args)
              E2.Declare(f.Name, f.Typ);

          SW = new System.IO.StringWriter();
          code._PhpOf(E2, SW);

          E.WriteLine("class CLOSURE_" + className);
          E.WriteLine("{");
          string captures = "";
          foreach(string External in req)
          {
              if(captures.Length>0)
              captures += ",";
              captures += "$" + External;
          }

          foreach(string External in req)
          {
              E.WriteLine("	private $_"+External+";");
          }

          E.WriteLine("	public function Ev(" + parameters + ")");
          // With captures, Ev gets braces, copies each private field into a local of the original
          // name and indents the body one level. Without captures, the trimmed body follows the Ev
          // header as is.
          if(req.Count>0)
          {
              E.WriteLine("	{");
              foreach(string External in req)
              {
                  E.WriteLine("		$" + External + "=$this->_" + External + ";");

              }
          E.WriteLine("		" + SW.ToString().Trim().Replace("\n","\n		"));
              E.WriteLine("	}");
          }
          else
          {
          E.WriteLine(SW.ToString().Trim());
          }

          //constructor
          E.WriteLine("	public function __construct(" + captures + ")");
          E.WriteLine("	{");
          foreach(string External in req)
          {
              E.WriteLine("	$this->_"+External+" = $"+External+";");
          }
          E.WriteLine("	}");


          E.WriteLine("}");

          // Example: capturing x gives new CLOSURE_app_3($x), passing the variable's current value
          // to the constructor in the same order as req.
          O.Write("new CLOSURE_"+className+"("+captures+")");

    }
  }

  public class Apply : Expression
  {
    Expression expr;
    Tuple param;
    public Apply(Expression e,Tuple p)
    {
      expr=e;param=p;
    }
    public void _Map(Walk W)
    {
      expr._Map(W);
      param._Map(W);
    }
    /// <summary>
    /// Returns the callee's Output type when it is functional and its Inputs accept the argument
    /// types. Exceptions from that check print 1019 and are rethrown; any other outcome falls
    /// through to 1020 and a new exception.
    /// </summary>
    public gType _TypeOf(Environment E)
    {
        DebugRange DR = param.Debug;

      gType X = expr._TypeOf(E);
      try
      {
        if(X is Type_Functional)
          if((X as Type_Functional).Inputs.Suitable(E,param._TypeOf(E)))
          {
              return (X as Type_Functional).Output;
          }
      }
      catch(Exception ex)
      {
        Console.Error.WriteLine( DR.ErrorPrefix(1019)+
          "Functional Application Failure");
        throw ex;
      }

      Console.Error.WriteLine( DR.ErrorPrefix(1020)+
          "Expression is not a function");

      throw new System.Exception("Typing Failure (Application)");
    }
    public void _PhpOf(Environment E, System.IO.StringWriter O)
    {



      // Run only to validate, so an ill-typed call throws before anything is written to O.
      _TypeOf(E);

      if(expr is Variable)
      {
        string s = (expr as Variable).Var;
        // Example: global function foo in namespace app is written as app_NS_foo followed by the
        // argument tuple. A name that already contains _NS_ is kept unchanged.
        if(E.isGlobalFunction(s))
        {
            string FNname = s;
            if (FNname.IndexOf("_NS_") < 0)
            {
                FNname = E.CurrentNameSpace + "_NS_" + s;
            }

          O.Write(""+FNname);
          param._PhpOf(E,O);
          return;
        }
      }

      // Any other callee is wrapped in _I_(...) and its Ev method is called; Ev is the method
      // defined by the CLOSURE_ and FUNPTR_ classes generated here.
      O.Write("_I_(");
      expr._PhpOf(E,O);
      O.Write(")->Ev");
      param._PhpOf(E,O);
    }
  }

  public class DebugInformation
{
    public int LineNumber;
    public int CharacterNum;
    public DebugInformation(int ln, int ch)
    {
        LineNumber = ln;
        CharacterNum = ch;
    }
    public string ErrorPrefix(int Code)
    {
        return "Error["+LineNumber+"."+CharacterNum+"]"+"<"+Code+"> : ";
    }
}

  public class DebugRange
  {
      public int LineNumberA;
      public int CharacterNumA;
      public int LineNumberB;
      public int CharacterNumB;
      public DebugRange(int lnA, int chA,int lnB, int chB)
    {
        LineNumberA = lnA;
        CharacterNumA = chA;
        LineNumberB = lnB;
        CharacterNumB = chB;
    }
      public string ErrorPrefix(int Code)
      {
          return "Error[" + LineNumberA + "." + CharacterNumA +"->"+LineNumberB+"."+CharacterNumB + "]" + "<" + Code + "> : ";
      }
  }
}
