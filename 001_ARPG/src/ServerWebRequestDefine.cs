// リクエスト定義の名前空間（各リクエストファイルが using する）
namespace ServerWebRequestDefine
{
}
