/*
 * Turns the remaining top-level declarations into Environment entries and PHP output. Enumerations
 * and contracts register their types, and unlinked contracts also emit a CONTRACT_ class with one
 * public field per member. Service imports register a function and emit a namespaced wrapper plus
 * a FUNPTR_ class, both forwarding to a named PHP function. Link declarations only register a
 * type, and service includes emit a PHP include line.
 */
using System;
using System.Xml.Serialization;

namespace NotJavaScript.Tree
{
    /// <summary>
    /// Marker interface with no members, implemented by the top-level declaration classes.
    /// </summary>
    public interface GlobalDecl
    {
    }

    public class NamedEnumeration : GlobalDecl
    {
        public Type_EnumerationBySet Enum;
        string name;
        public NamedEnumeration(string n, Type_EnumerationBySet en)
        {
            name = n;
            Enum = en;
        }
        public void Compile(Environment E)
        {
            E.AddEnumeration(name, Enum);
        }
        public string _Prototype()
        {
            return "" + Enum.strDeclaration(name) + ";";
        }
    }

  public class NamedContractType : GlobalDecl
  {
    public Type_ContractByMembers Contract;
    string name;
    public bool Linked;
    public NamedContractType(bool lk,string n)
    {
        Linked = lk;
      name=n;
      // Starts empty, so members must be added before Compile, because the CONTRACT_ class fields
      // are taken from Members at that moment. Linked contracts emit no class but are still
      // registered.
      Contract = new Type_ContractByMembers();
    }
    public void Compile(Environment E)
    {
      if(!Linked)
        {// needed for class instance saving,yes
        string n="CONTRACT_"+name+"";
        E.WriteLine("class "+n);
        E.WriteLine("{");
        foreach(string s in Contract.Members.Keys)
        {
          E.WriteLine("	public $"+s+";");
        }
        E.WriteLine("}");
        }
        E.AddContract(name,Contract);
    }
    public string _Prototype()
    {
        return "link " + Contract.strDeclaration(name) + ";";
    }
  }

  public class ServiceImport : GlobalDecl
  {
    string Ident;
    string Here;
    public bool Export;
    Type_Functional Typ;
    public ServiceImport(bool export,string idPHP,string idNJS,gType T)
    {
      // Only functional types are accepted, because Compile needs Arity to build the wrapper's
      // parameter list.
      if(!(T is Type_Functional))
        throw new Exception("Functional!");
      Export=export;Ident=idPHP;Here=idNJS;Typ=T as Type_Functional;
    }
    public string _Prototype(string ns)
    {
      return "link "+ns+"_NS_"+Here+" -> "+Typ.str()+";";
    }
    public void Compile(Environment E)
    {
      string sl="";
      // Builds numbered parameters, e.g. arity 2 gives "$p0,$p1", which the wrapper passes
      // straight on to the PHP function Ident.
      for(int n=0;n<Typ.Arity();++n)
      {
        if(n>0)
          sl+=",";
        sl=sl+"$p"+n+"";
      }
      E.AddFunction(Here,Typ);
      E.WriteLine("function "+E.CurrentNameSpace+"_NS_"+Here+"("+sl+")");
      E.WriteLine("{");
      E.WriteLine("	return "+Ident+"("+sl+");");
      E.WriteLine("}");
      E.WriteLine("class FUNPTR_"+E.CurrentNameSpace+"_NS_"+Here+"");
      E.WriteLine("{");
      E.WriteLine("	public function Ev("+sl+")");
      E.WriteLine("	{");
      E.WriteLine("		return "+Ident+"("+sl+");");
      E.WriteLine("	}");
      E.WriteLine("}");
    }
  }

  public class UsingNamespace : GlobalDecl
  {
      public string Ident;
      public UsingNamespace(string id)
      {
          Ident = id;
      }
  }

  public class LinkInto : GlobalDecl{
    string Ident;
    gType Typ;
    public LinkInto(string id,gType T)
    {
      Ident=id;Typ=T;
    }
    public void Compile(Environment E)
    {
        E.AddFunction(Ident, Typ);
    }
  }

  public class ServiceInclude : GlobalDecl
  {
  public string Ident;
    public ServiceInclude(string id)
    {
      Ident=id;
    }
    public void Compile(Environment E)
    {
      // Example: Ident a::b gives include("service.a.b.php");.
      E.WriteLine("include(\"service."+Ident.Replace("::",".").Trim()+".php\");");
    }
  }

}
