// 评星控件脚本：每颗星宽26px

// 鼠标经过第n颗星：在层id中显示n颗星
function omover(id, n) {
    document.getElementById(id).style.width = (n * 26) + "px";
}

// 鼠标移出：清空层id中的星
function omout(id) {
    document.getElementById(id).style.width = "0px";
}

// 点击第n颗星：把n存入隐藏域，并像服务器端OnPostScore一样显示为所评分数
function omclick(hiddenName, backId, listId, curId, n) {
    var hidden = document.getElementsByName(hiddenName)[0] || document.getElementById(hiddenName);
    hidden.value = n;
    document.getElementById(backId).title = "评分：" + n;
    document.getElementById(curId).style.width = (n * 26) + "px";
    document.getElementById(listId).style.display = "none";
}
