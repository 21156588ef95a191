<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdmin.CheckImage" %>
