using System.Resources;
using System.Reflection;

// アセンブリに関する一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関連する情報を変更するにはこれらの属性値を変更してください。

[assembly: AssemblyTitle("Fine")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("Fine")]
[assembly: AssemblyCopyright("Copyright (c) 2018")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]		

[assembly: NeutralResourcesLanguageAttribute("ja-JP")]
// tests/ がプログラムの内部クラス（Prg5xx など）を直接呼ぶ
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

// アセンブリのバージョン情報は以下の 4 つの値で構成されています:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("1.0.*")]

//
// アセンブリに署名するには、以下のキーを使用する必要があります。
// キー ジェネレータを使用して取得したタイプ情報を入力し、下に入力してください。または、キーをファイルに
// 設定することもできます。
//
// 注意: 
//   (*) KeyName を指定せずに KeyFile だけを指定すると、キーのペアはファイルに格納されます。
//   (*) KeyName だけを指定すると、キーのペアはコンピュータの暗号サービス プロバイダ (CSP) に格納されます。
//   (*) KeyName と KeyFile の両方を指定する場合は、これが実行されます。
//       KeyFile に keypair が存在する場合は、CSP からキーが抽出されます。keypair がない場合、
//       この属性に指定されたファイル名にキーが生成されます。
//   (*) 遅延署名を行うには、キー ジェネレータによって作成された公開キーを
//       指定します。
//
[assembly: AssemblyDelaySign(false)]

[assembly: AssemblyKeyFile("")]
[assembly: AssemblyKeyName("")]
